/*
 * Stopwatch used as a main timer that holds named child stopwatches, plus a static name-keyed
 * registry of collectors. BeginCollect and EndCollect throw unless the main timer is running.
 * BeginCollect returns a running child with the same name if one exists, or else starts and stores
 * a new one; EndCollect stops the first running child with that name. Stopping the collector first
 * stops every child still running. Stopped children stay in the list, so one name can appear there
 * more than once.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace DralaTix.Diagnostics
{
    public class TimeSpanCollector : Stopwatch
    {
        #region 輔助欄位
        /// <summary>
        /// Children are kept in creation order, which is the order the indexer and Count see.
        /// </summary>
        private List<Stopwatch> _WatchList = null;
        /// <summary>
        /// One registry for the whole process; ConcurrentDictionary lets threads read and write it
        /// concurrently.
        /// </summary>
        static private ConcurrentDictionary<string, TimeSpanCollector> _GlobalTimeSpanCollectorCollection = new ConcurrentDictionary<string, TimeSpanCollector>();
        #endregion


        #region 輔助屬性
        public int Count {
            get {
                return this._WatchList.Count;
            }
        }
        public Stopwatch this[int ByIndex]
        {
            get {
                return _WatchList[ByIndex];
            }
        }
        #endregion


        #region 輔助函式
        #endregion


        #region 輔助類別
        #endregion


        public TimeSpanCollector(string ByName)
            : base(ByName)
        {
            this._WatchList = new List<Stopwatch>();
        }
        /// <summary>
        /// Children are stopped before the base Stop, so their end stamps are no later than the
        /// collector's own.
        /// </summary>
        public override void Stop()
        {
            if (this._WatchList != null)
            {
                foreach (var watch in _WatchList)
                {
                    if (watch.Running)
                    {
                        watch.Stop();
                    }
                }
            }
            base.Stop();
        }
        public Stopwatch BeginCollect(string ByName)
        {
            // The collector must have been started with Start before children can be collected.
            if (this.Running == false)
            {
                throw new InvalidOperationException("尚未啟動主計時器");
            }

            // This is a deferred LINQ query, so the list is scanned again by both Any and First.
            var collection = from w in _WatchList
                             where w.Name.Equals(ByName) && w.Running
                             select w;

            // Only running children match, so reusing a name after EndCollect starts a new child
            // instead of restarting the old one.
            if (collection.Any())
            {
                return collection.First();
            }

            Stopwatch result = new Stopwatch(ByName);
            result.Start();

            _WatchList.Add(result);

            return result;
        }
        public void EndCollect(string ByName)
        {
            if (this.Running == false)
            {
                throw new InvalidOperationException("主計時器已停止");

            }

            var collection = from w in _WatchList
                             where w.Name.Equals(ByName) && w.Running
                             select w;

            // An unknown name, or one whose children have all stopped, is ignored silently.
            if (collection.Any() == false)
            {
                return;
            }

            Stopwatch watch = collection.First();
            watch.Stop();
        }

        /// <summary>
        /// Returns the registered collector for the name, or creates and registers a new one. A new
        /// collector is not started, so the caller must call Start before BeginCollect.
        /// </summary>
        static public TimeSpanCollector GetInstance(string ByName)
        {
            TimeSpanCollector result = null;
            if (_GlobalTimeSpanCollectorCollection.TryGetValue(ByName, out result) == false)
            {
                result = new TimeSpanCollector(ByName);
                _GlobalTimeSpanCollectorCollection.TryAdd(ByName, result);
            }
            return result;
        }
        static public void ClearAllInstance()
        {
            // Copies the keys to an array first, so removal does not run against the live key
            // collection.
            var name_collection = _GlobalTimeSpanCollectorCollection.Keys.ToArray();
            foreach (var name in name_collection)
            {
                RemoveInstance(name);
            }
        }
        /// <summary>
        /// An unknown name does nothing. A removed collector is stopped and disposed only if it is
        /// still running; one that is already stopped is just dropped from the registry.
        /// </summary>
        static public void RemoveInstance(string byName)
        {
            TimeSpanCollector result = null;
            if (_GlobalTimeSpanCollectorCollection.TryRemove(byName, out result))
            {
                if (result.Running)  {
                    result.Stop();
                    result.Dispose();
                }
            }
        }
    }
}
