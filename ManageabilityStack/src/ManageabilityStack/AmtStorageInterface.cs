using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

// These two classes stand in the global namespace: 007's StorageInfoForm names AmtStorageInterface
// without importing ManageabilityStack.

/// <summary>
/// A store of state changes over time, one history per platform and event type.
/// </summary>
public abstract class AmtStorageInterface
{
    public enum AmtStoredEventType
    {
        PowerState
    }

    public class AmtStoredEvent
    {
        public DateTime Time;
        public AmtStoredEventType EventType;
        public string EventValue;

        public AmtStoredEvent(DateTime time, AmtStoredEventType eventType, string eventValue)
        {
            Time = time;
            EventType = eventType;
            EventValue = eventValue;
        }
    }

    public abstract void Open(string name);
    public abstract void Close();

    /// <summary>
    /// Records the value when it differs from the last one stored (or when force is set).
    /// Returns true only when the state changed.
    /// </summary>
    public abstract bool SetCurrentState(Guid platformId, AmtStoredEventType eventType, string value, bool force);

    /// <summary>
    /// The events stored from "from" (included) to "to" (excluded), oldest first; null when there are none.
    /// </summary>
    public abstract AmtStoredEvent[] GetPastState(Guid platformId, AmtStoredEventType eventType, DateTime from, DateTime to);
}

/// <summary>
/// Keeps the history in memory and appends each recorded event as a line of text to a file
/// ("platform type ticks value", tab separated) that Open reads back.
/// </summary>
public class AmtSimpleFileStorage : AmtStorageInterface
{
    private string fileName = null;
    private StreamWriter writer = null;
    private Dictionary<Guid, List<AmtStoredEvent>> events = new Dictionary<Guid, List<AmtStoredEvent>>();

    /// <summary>
    /// Opens the store; a name without a folder is kept in the user's local application data folder.
    /// </summary>
    public override void Open(string name)
    {
        lock (this)
        {
            fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), name + ".dat");
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            events.Clear();
            if (File.Exists(fileName))
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] f = line.Split('\t');
                    if (f.Length != 4) continue;
                    Add(new Guid(f[0]), new AmtStoredEvent(new DateTime(long.Parse(f[2])), (AmtStoredEventType)Enum.Parse(typeof(AmtStoredEventType), f[1]), f[3]));
                }
            }
            writer = new StreamWriter(fileName, true);
            writer.AutoFlush = true;
        }
    }

    /// <summary>
    /// Closes the file. Events set after this are kept in memory only.
    /// </summary>
    public override void Close()
    {
        lock (this)
        {
            if (writer != null) writer.Close();
            writer = null;
        }
    }

    public override bool SetCurrentState(Guid platformId, AmtStoredEventType eventType, string value, bool force)
    {
        lock (this)
        {
            AmtStoredEvent last = null;
            List<AmtStoredEvent> list;
            if (events.TryGetValue(platformId, out list))
            {
                for (int i = list.Count - 1; i >= 0 && last == null; i--) if (list[i].EventType == eventType) last = list[i];
            }
            bool changed = (last == null) || (last.EventValue != value);
            if (changed || force)
            {
                AmtStoredEvent e = new AmtStoredEvent(DateTime.Now, eventType, value);
                Add(platformId, e);
                if (writer != null) writer.WriteLine(platformId.ToString() + "\t" + eventType.ToString() + "\t" + e.Time.Ticks.ToString() + "\t" + value);
            }
            return changed;
        }
    }

    public override AmtStoredEvent[] GetPastState(Guid platformId, AmtStoredEventType eventType, DateTime from, DateTime to)
    {
        lock (this)
        {
            List<AmtStoredEvent> list;
            if (events.TryGetValue(platformId, out list) == false) return null;
            List<AmtStoredEvent> r = list.FindAll(delegate(AmtStoredEvent e) { return e.EventType == eventType && e.Time >= from && e.Time < to; });
            if (r.Count == 0) return null;
            return r.ToArray();
        }
    }

    /// <summary>
    /// A dump of the store: the file, then every platform with its events.
    /// </summary>
    public override string ToString()
    {
        lock (this)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("File: " + fileName + ((writer == null) ? " (closed)" : ""));
            sb.AppendLine("Platforms: " + events.Count);
            foreach (KeyValuePair<Guid, List<AmtStoredEvent>> p in events)
            {
                sb.AppendLine();
                sb.AppendLine(p.Key.ToString() + " (" + p.Value.Count + " events)");
                foreach (AmtStoredEvent e in p.Value) sb.AppendLine("  " + e.Time.ToString() + "  " + e.EventType.ToString() + " = " + e.EventValue);
            }
            return sb.ToString();
        }
    }

    private void Add(Guid platformId, AmtStoredEvent e)
    {
        List<AmtStoredEvent> list;
        if (events.TryGetValue(platformId, out list) == false) events[platformId] = list = new List<AmtStoredEvent>();
        list.Add(e);
    }
}
