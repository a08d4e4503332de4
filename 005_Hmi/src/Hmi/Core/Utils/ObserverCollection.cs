/*
 * Fans notifications out to registered observers, giving each its own NotificationQueue so its
 * callbacks run in order on a dedicated background thread. Register creates the queue, Remove
 * disposes it, and Notify enqueues a call for each observer whose runtime type implements the
 * requested interface, all under one lock.
 */
using System.Collections.Generic;
using System;
using LogLibrary;

namespace HMI.Core.Utils
{
	/// <summary>
	/// Механизм обработки уведомлений подписчиков (паттерн Observer)
	/// </summary>
	public class ObserverCollection<T> where T : class
	{
		private readonly ILogger logger;
		
		private readonly object threadLock = new object();
		
		readonly Dictionary<T, NotificationQueue> observers = new Dictionary<T, NotificationQueue>();
		
		public ObserverCollection(ILogger logger)
		{
			this.logger = logger;
		}
		
		ILogger Logger => logger;
		
		public void Clear()
		{
			
		}
		
		public bool Register(T observer)
		{
			if (observer == null)
			{
				throw new ArgumentNullException("Не указан регистрируемый объект, реализующий интерфейс");
			}
			
			lock (threadLock)
			{
				if (!observers.ContainsKey(observer))
				{
					var threadName = observer.GetType().Name;
					// Observers of the same type get separate queues with equal thread names.
					var queue = new NotificationQueue(threadName, Logger);
					
					var result = true;

					observers.Add(observer, queue);
					
					return result;
				}
			}
			
			return false;
		}
		
		public bool Remove(T observer)
		{
			if (observer == null)
			{
				throw new ArgumentNullException("Не указан дерегистрируемый объект, реализующий интерфейс");
			}
			
			lock (threadLock)
			{
				NotificationQueue queue;
				if (observers.TryGetValue(observer, out queue))
				{
					var result = observers.Remove(observer);
					
					// Stops the thread and drops pending notifications; this may wait up to two
					// seconds while the lock is held.
					queue.Dispose();
					
					return result;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Принятие уведомлений
		/// </summary>
		/// <typeparam name="R">Subscribe interface</typeparam>
		/// <param name="notify">Notify whit observers</param>
		public void Notify<R>(Action<R> notify) where R : class
		{
			lock (threadLock)
			{
				foreach (var kvp in observers)
				{
					if (typeof(R).IsAssignableFrom(kvp.Key.GetType()))
					{
						// Enqueue returns false once that queue has stopped, so the notification
						// is dropped and only logged.
						if (!kvp.Value.Enqueue(() => { notify(kvp.Key as R); }))
						{
							Logger.Warn(string.Format("Не удалось передать событие в очередь ({0})", kvp.Key.GetType()));
						}
					}
				}
			}
		}
	}
}
