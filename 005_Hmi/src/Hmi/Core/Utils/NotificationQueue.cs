using System;
using System.Collections.Generic;
using System.Threading;
using LogLibrary;

namespace HMI.Core.Utils
{
	/// <summary>
	/// Очередь часто производимых однотипных событий
	/// с последовательной обработкой в отдельном потоке;
	/// длина очереди ограничена, при переполнении удаляется старое событие
	/// </summary>
	public class NotificationQueue : IDisposable
	{
		/// <summary>
		/// Each event is a parameterless callback, so any arguments must be captured by the closure
		/// before it is enqueued.
		/// </summary>
		public delegate void Notification();
		
		#region Фиелды
		
		readonly object threadLock = new object();
		readonly Queue<Notification> queue = new Queue<Notification>(1);

		private Thread thread;
		private AutoResetEvent autoEvent = new AutoResetEvent(false);
		private bool stopped = false;
		
		/// <summary>
		/// ждать завершения задачи, мс
		/// </summary>
		private const int threadAbortTimeout = 2000;
		private bool stop;
		private readonly ILogger logger;
		
		/// <summary>
		/// ограничение длины очереди (макс. к-во событий)	
		/// </summary>
		const int queueMaxLength = 100;

		private bool disposed;

		#endregion
		
		#region Конструктор, диструктор
		
		public NotificationQueue(string name, ILogger logger)
		{
			this.logger = logger;
			thread = new Thread(ThreadProc) { Name = name, IsBackground = true };
			thread.Start();
		}
		
		#endregion
		
		#region свойства
		
		/// <summary>
		/// Logger
		/// </summary>
		ILogger Logger => logger;
		
		#endregion

		public void Stop() 
		{
			// Clear and Set run under the lock so Enqueue cannot add an event between them, and
			// the waiting thread wakes to see the stop flag.
			lock (threadLock)
			{
				stop = true;
				
				queue.Clear();
				autoEvent.Set();
			}
			
			try
			{
				if (!stopped)
				{
					// Waits up to threadAbortTimeout (2000 ms) for the current event to finish
					// before forcing termination.
					if (!thread.Join(threadAbortTimeout))
					{
						thread.Abort();
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception e)
			{
				Logger.Error("Exception", e);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeated Dispose calls are ignored, so Stop runs at most once per instance.
			if (disposed)
			{
				return;
			}

			if (disposing)
			{
				// Освобождение управляемого состояния (управляемые объекты)
				Stop();
			}
			
			disposed = true;
		}

		public void Dispose()
		{
			// Не изменяйте этот код. Разместите код очистки выше в методе Dispose(bool disposing).
			Dispose(disposing: true);
		}
		
		private void ThreadProc()
		{
			stopped = false;

			Logger.Debug("Сервис событий " + thread.Name + " запущен");

			try
			{
				// Queued events are drained before waiting; the event only wakes the thread, and a
				// Set during processing keeps one pending signal, so no item is left waiting.
				while (queue.Count > 0 || autoEvent.WaitOne())
				{
					// останавливаем сервис, если потребовалась остановка
					if (stop)
					{
						break;
					}

					Notification task = null;

					lock (threadLock)
					{
						if (queue.Count > 0)
						{
							task = queue.Dequeue();
						}
					}

					if (task == null)
					{
						continue;
					}

					// Stop is checked again after dequeuing so that a Stop issued while the lock
					// was awaited does not run one more event.
					if (stop)
					{
						break;
					}

					// A throwing event is logged and skipped; the thread keeps serving the rest of
					// the queue.
					try
					{
						task();
					}
					catch (Exception e)
					{
						Logger.Error("Сервис событий " + thread.Name + ": исключение при обработке события", e);
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception e)
			{
				Logger.Error("Сервис событий " + thread.Name + ": исключение в потоке исполнения", e);
			}
			finally
			{
				Logger.Debug("Сервис событий " + thread.Name + " остановлен");
				// Enqueue reads this flag and refuses new events once the thread has finished.
				stopped = true;
			}

		}
		
		/// <summary>
		/// Добавление события
		/// Если очередь полная - удаляем старое событие
		/// </summary>
		/// <param name="notification"> </param>
		/// <returns> false, если сервис не запущен (остановленн) </returns>
		public bool Enqueue(Notification notification)
		{
			if (notification == null)
			{
				throw new ArgumentNullException("Не указан метод обработки события");
			}

			// The queue accepts nothing after the thread has finished or after Stop was requested,
			// and returns false instead of throwing.
			if (stopped || stop)
			{
				return false;
			}
			
			lock (threadLock)
			{
				// With the limit of 100, the 101st event drops the oldest, so the queue never
				// holds more than 100.
				if (queue.Count == queueMaxLength)
				{
					// если очередь полная - удаляем старое событие
					queue.Dequeue();
					Logger.Warn(string.Format("Сервис событий {0}: очередь переполнена ({1}), старое событие удалено", thread.Name, queueMaxLength));
				}
				
				queue.Enqueue(notification);
				
				autoEvent.Set();
			}
			
			return true;
		}
		
	}
}
