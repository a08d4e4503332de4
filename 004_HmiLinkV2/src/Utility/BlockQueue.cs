/*
 * Bounded FIFO queue shared between threads; the inner Queue serves as the lock object and as the
 * Monitor signal. Enqueue blocks while the queue holds maxSize items (1024 by default). Consumers
 * can poll with TryDequeue or wait with Dequeue, optionally with a timeout, and DequeueN returns
 * the head without removing it. Producers pulse when adding to an empty queue, and consumers pulse
 * when taking from a full one, so each side wakes on the transition that may let the other
 * proceed.
 */
using System.Collections.Generic;
using System.Threading;

namespace Hmi.Link.V2.Utility {
    public class BlockQueue<T> {
        private readonly Queue<T> queue;
        private readonly int maxSize;

        public BlockQueue() {
            this.queue = new Queue<T>();
            this.maxSize = 1024;
        }

        public BlockQueue(int maxSize) {
            this.queue = new Queue<T>();
            this.maxSize = maxSize;
        }

        public void Enqueue(T item) {
            lock (this.queue) {
                while (this.queue.Count >= this.maxSize) {
                    Monitor.Wait(this.queue);
                }
                // Waiters resume only after this lock is released, so pulsing before the add still
                // lets them see the new item.
                if (this.queue.Count == 0) {
                    Monitor.PulseAll(this.queue);
                }
                this.queue.Enqueue(item);
            }
        }

        public bool TryDequeue(out T value) {
            lock (this.queue) {
                if (this.queue.Count == 0) {
                    value = default(T);
                    return false;
                }
                if (this.queue.Count == this.maxSize) {
                    Monitor.PulseAll(this.queue);
                }
                value = this.queue.Dequeue();
                return true;
            }
        }

        public bool Dequeue(out T value, int ms = -1) {
            return this.Dequeue(out value, ms, true);
        }


        // dequeue，但不删除队列头
        public bool DequeueN(out T value, int ms = -1) {
            return this.Dequeue(out value, ms, false);
        }

        /// <summary>
        /// ms = -1 waits without limit. The same ms applies separately to acquiring the lock and to
        /// each wait, so the total wait can exceed ms.
        /// </summary>
        private bool Dequeue(out T value, int ms, bool isRemove = true) {
            if (Monitor.TryEnter(this.queue, ms)) {
                try {
                    while (this.queue.Count == 0) {
                        if (!Monitor.Wait(this.queue, ms)) {
                            value = default(T);
                            return false;
                        }
                    }
                    if (this.queue.Count == this.maxSize) {
                        Monitor.PulseAll(this.queue);
                    }
                    value = isRemove ? this.queue.Dequeue() : this.queue.Peek();
                    return true;
                } finally {
                    Monitor.Exit(this.queue);
                }
            } else {
                value = default(T);
                return false;
            }
        }

        public int Count() {
            return this.queue.Count;
        }
    }
}
