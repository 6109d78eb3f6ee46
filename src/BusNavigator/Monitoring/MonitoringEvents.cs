/*
 * Keeps monitoring events in a SortedDictionary keyed by each event's performance-counter
 * timestamp, so there is at most one event per timestamp and enumeration runs in ascending time.
 * TryAddEvents turns the timestamps of an IMonitoringTimestampConversions into typed events that
 * check filters. The query methods walk the dictionary and filter by type or online timestamp. A
 * static counter gives each instance a sequential id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using torneTec.BusNavigator.Internal;

namespace torneTec.BusNavigator.Monitoring
{
  class TimeComparer : IComparer<long> {
    public int Compare(long x, long y){
      if (x == y)
        return 0;
      else if (x > y)
        return 1;
      else
        return -1;
    }
  }
  public class MonitoringEvents : IMonitoringEvents {
    static long counter;
    long id;
    SortedDictionary<long, IMonitoringEvent> monEventDict = new SortedDictionary<long, IMonitoringEvent>(new TimeComparer());
    
    public MonitoringEvents()
    {
        id = counter;
        counter++;
    }
    /// <summary>
    /// Accepts a timestamp only when both it and OnlineStart_PerfT are non-negative, it is not
    /// before online start, and no event already uses it. With online start at 1000, 900 is
    /// rejected, and 1000 is rejected once it is stored.
    /// </summary>
    bool check(IMonitoringTimestampConversions timestampConverter, long perfT) {
      if (perfT < 0)
        return false;
      if (timestampConverter.OnlineStart_PerfT < 0)
        return false;
      if (perfT < timestampConverter.OnlineStart_PerfT)
        return false;
      if (monEventDict.ContainsKey(perfT))
        return false;
      return true;
    }
    public void AddEvent(IMonitoringEvent monitoringEvent) {
      Add(monitoringEvent);
      return;
    }
    public List<IMonitoringEvent> TryAddEvents(IMonitoringTimestampConversions timestampConverter) {
      List<IMonitoringEvent> listOfAddedEvents = new List<IMonitoringEvent>();
      IMonitoringEvent monEvent;
      // The online start is checked before Clear, so it wipes earlier events only when its
      // timestamp is not stored yet. Each later check sees the events added earlier in this call,
      // so a DAQ start equal to online start is dropped.
      if (check(timestampConverter, timestampConverter.OnlineStart_PerfT)) {
        Clear();
        monEvent = new MonitoringEvent(timestampConverter.OnlineStart_PerfT, timestampConverter, MonitoringEventType.ONLINE_START);
        listOfAddedEvents.Add(monEvent);
        Add(monEvent);
      }
      if (check(timestampConverter, timestampConverter.OnlineStop_PerfT)) {
        monEvent = new MonitoringEvent(timestampConverter.OnlineStop_PerfT, timestampConverter, MonitoringEventType.ONLINE_STOP);
        listOfAddedEvents.Add(monEvent);
        Add(monEvent);
      }
      foreach (long perfT in timestampConverter.DaqStart_PerfT) {
        if (check(timestampConverter, perfT)) {
          monEvent = new MonitoringEvent(perfT, timestampConverter, MonitoringEventType.DAQ_START);
          listOfAddedEvents.Add(monEvent);
          Add(monEvent);
        }
      }
      foreach (long perfT in timestampConverter.DaqStop_PerfT) {
        if (check(timestampConverter, perfT)) {
          monEvent = new MonitoringEvent(perfT, timestampConverter, MonitoringEventType.DAQ_STOP);
          listOfAddedEvents.Add(monEvent);
          Add(monEvent);
        }
      }
      if (check(timestampConverter, timestampConverter.MonitoringCreate_PerfT)) {
        monEvent = new MonitoringEvent(timestampConverter.MonitoringCreate_PerfT, timestampConverter, MonitoringEventType.CREATE);
        listOfAddedEvents.Add(monEvent);
        Add(monEvent);
      }
      if (check(timestampConverter, timestampConverter.MonitoringStart_PerfT)) {
        monEvent = new MonitoringEvent(timestampConverter.MonitoringStart_PerfT, timestampConverter, MonitoringEventType.START);
        listOfAddedEvents.Add(monEvent);
        Add(monEvent);
      }
      if (check(timestampConverter, timestampConverter.MonitoringStop_PerfT)) {
        monEvent = new MonitoringEvent(timestampConverter.MonitoringStop_PerfT, timestampConverter, MonitoringEventType.STOP);
        listOfAddedEvents.Add(monEvent);
        Add(monEvent);
      }
      // Lists the added events in creation order, not in timestamp order.
      return listOfAddedEvents;
    }
    public int Count { get { return monEventDict.Count; } }
  
    /// <summary>
    /// Copies all values on each call; index 0 is the earliest timestamp, and an out-of-range index
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public IMonitoringEvent Item(int index) {
      return new List<IMonitoringEvent>(monEventDict.Values)[index];
    }
    /// <summary>
    /// Throws ArgumentException when an event with the same EventPerfT is already stored; AddEvent
    /// comes through here without any check.
    /// </summary>
    public void Add(IMonitoringEvent monEvent) {
      monEventDict.Add(monEvent.EventPerfT, monEvent);
    }
    /// <summary>
    /// Removes whatever event holds that timestamp, even if it is a different object.
    /// </summary>
    public void Rem(IMonitoringEvent monEvent) {
      monEventDict.Remove(monEvent.EventPerfT);
    }
    public void Clear() {
      monEventDict.Clear();
    }
    /// <summary>
    /// Yields KeyValuePair&lt;long, IMonitoringEvent&gt; items, which the foreach loops below cast
    /// to.
    /// </summary>
    public IEnumerator GetEnumerator() {
      return monEventDict.GetEnumerator();
    }

    public void GetEvents(MonitoringEventType eventType, List<IMonitoringEvent> list) {
      foreach (KeyValuePair<long, IMonitoringEvent> entry in this) {
        if (eventType == entry.Value.EventType)
          list.Add(entry.Value);
      }
    }

    /// <summary>
    /// Appends events whose OnlineTimestamp lies in [globalTime0, globalTime1) in timestamp order,
    /// without clearing the list first.
    /// </summary>
    public void GetEvents(double globalTime0, double globalTime1, List<IMonitoringEvent> list) {
      foreach (KeyValuePair<long, IMonitoringEvent> entry in this)
        if (entry.Value.OnlineTimestamp >= globalTime0 && entry.Value.OnlineTimestamp < globalTime1)
          list.Add(entry.Value);
    }
    /// <summary>
    /// The range leaves out negative online timestamps, and "latest" means last by
    /// performance-counter key; returns null when nothing qualifies.
    /// </summary>
    public IMonitoringEvent GetLatestEvent() {
      List<IMonitoringEvent> list = new List<IMonitoringEvent>();
      GetEvents(0, Double.MaxValue, list);
      if (list.Count == 0)
        return null;
      else
        return list[list.Count - 1];
    }
    public IMonitoringEvent GetLatestEvent(MonitoringEventType excludeEventType) {
      List<IMonitoringEvent> list = new List<IMonitoringEvent>();
      GetEvents(0, Double.MaxValue, list);
      list.Reverse(0, list.Count);
      foreach (IMonitoringEvent ev in list) {
        if (ev.EventType != excludeEventType) {
          return ev;
        }
      }
      return null;
    }
    /// <summary>
    /// Returns the latest event of the given type, or null if there is none.
    /// </summary>
    public IMonitoringEvent IncludesEvent(MonitoringEventType eventType) {
      List<IMonitoringEvent> list = new List<IMonitoringEvent>();
      GetEvents(0, Double.MaxValue, list);
      list.Reverse(0, list.Count);
      foreach (IMonitoringEvent ev in list) {
        if (ev.EventType == eventType) {
          return ev;
        }
      }
      return null;
    }
  }
}
