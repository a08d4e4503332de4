/*
 * Keeps one process-wide table that maps key combinations to key event handlers, and each handler
 * forwards to a menu command. AddShortKey registers a combination once, and RemoveShortKey and Has
 * manage and test membership. Get returns the stored handler, or a shared handler that does
 * nothing, so callers can invoke the result without a null check.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Hmi.Core.Services.ShortCutKey
{
    public class KeyMaps
    {
        private static Hashtable map = new Hashtable();

        private static KeyEventHandler nullHandler = delegate { };

        /// <summary>
        /// Returns false and keeps the existing handler when the keys are already registered. A
        /// null command is accepted and yields a handler that does nothing.
        /// </summary>
        public static bool AddShortKey(Keys keys,Frame.Comm.IMenuCommand cmd)
        {
            if (map.ContainsKey(keys)) {
                return false;
            }
            map.Add(keys, new KeyEventHandler(delegate(object o, KeyEventArgs eventArgs) {
                if (cmd != null)
                    cmd.MenuClick(o, eventArgs);
            }));
            return true;
        }

        public static void RemoveShortKey(Keys keys)
        {
            if (map.ContainsKey(keys)) {
                map.Remove(keys);
            }
        }

        public static bool Has(Keys keys)
        {
            return map.ContainsKey(keys);
        }

        public static KeyEventHandler Get(Keys key) {
            if (Has(key)) {
                return map[key] as KeyEventHandler;
            }
            return nullHandler;
        }
    }
}
