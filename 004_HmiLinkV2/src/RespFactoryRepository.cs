/*
 * Keeps each received answer under its sequence id in one shared instance until it is taken; both
 * methods lock the dictionary, so threads can add and take at the same time.
 */
using System.Collections.Generic;

namespace Hmi.Link.V2
{
    /// <summary>
    /// Answers received and not yet taken, by sequence id.
    /// </summary>
    public class RespFactoryRepository
    {
        private static readonly RespFactoryRepository instance = new RespFactoryRepository();
        private readonly Dictionary<int, object> answers = new Dictionary<int, object>();

        public static RespFactoryRepository Instance()
        {
            return instance;
        }

        public void Add(int seqId, object resp)
        {
            lock (answers)
            {
                // A later answer with the same id replaces the earlier one.
                answers[seqId] = resp;
            }
        }

        public bool GetAndRemove(int seqId, out object resp)
        {
            lock (answers)
            {
                // Removing on success means each answer is taken once; a miss returns false with
                // resp null.
                return answers.TryGetValue(seqId, out resp) && answers.Remove(seqId);
            }
        }
    }
}
