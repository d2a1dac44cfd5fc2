// STAND-IN for the outside library Task_Scheduler (named tasks run at their times). Does that work for real: a
// WeeklyTask fires on its days of the week at its hour:minute:second; TaskScheduler.Start runs one timer that
// checks every second and raises each due task's OnEvent once for its start, then moves NextStart on.
// Only the members 005 calls are present.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Task_Scheduler
{
    public delegate void TaskEventHandler(Task task);

    public abstract class Task
    {
        public string Name { get; private set; }
        public DateTime NextStart { get; protected set; }
        public event TaskEventHandler OnEvent;

        protected Task(string name)
        {
            Name = name;
        }

        /// <summary>The first start after <paramref name="after"/>; DateTime.MaxValue if none.</summary>
        public abstract DateTime GetNextStart(DateTime after);

        internal void Fire()
        {
            TaskEventHandler h = OnEvent;
            if (h != null) h(this);
        }

        internal void Advance(DateTime after)
        {
            NextStart = GetNextStart(after);
        }
    }

    public class WeeklyTask : Task
    {
        public int Hour { get; private set; }
        public int Minute { get; private set; }
        public int Second { get; private set; }
        public DayOfWeek[] Days { get; private set; }

        public WeeklyTask(string name, int hour, int minute, int second, DayOfWeek[] days) : base(name)
        {
            Hour = hour;
            Minute = minute;
            Second = second;
            Days = days ?? new DayOfWeek[0];
            NextStart = GetNextStart(DateTime.Now);
        }

        public override DateTime GetNextStart(DateTime after)
        {
            if (Days.Length == 0) return DateTime.MaxValue;
            DateTime day = after.Date;
            for (int i = 0; i <= 7; i++)
            {
                DateTime at = day.AddDays(i).AddHours(Hour).AddMinutes(Minute).AddSeconds(Second);
                if (at > after && Days.Contains(at.DayOfWeek)) return at;
            }
            return DateTime.MaxValue;
        }
    }

    public static class TaskScheduler
    {
        private static readonly object sync = new object();
        private static readonly List<Task> tasks = new List<Task>();
        private static Timer timer;

        /// <summary>Adds the task; a task of the same name is replaced.</summary>
        public static void AddTask(Task task)
        {
            lock (sync)
            {
                tasks.RemoveAll(t => t.Name == task.Name);
                tasks.Add(task);
            }
        }

        public static void DeleteTask(string name)
        {
            lock (sync)
            {
                tasks.RemoveAll(t => t.Name == name);
            }
        }

        public static Task GetTask(string name)
        {
            lock (sync)
            {
                return tasks.FirstOrDefault(t => t.Name == name);
            }
        }

        public static void Start()
        {
            lock (sync)
            {
                if (timer == null) timer = new Timer(Tick, null, 1000, 1000);
            }
        }

        public static void Stop()
        {
            lock (sync)
            {
                if (timer != null) timer.Dispose();
                timer = null;
            }
        }

        /// <summary>Raises every task whose start has come, then moves its start on.</summary>
        public static void RunDue(DateTime now)
        {
            List<Task> due;
            lock (sync)
            {
                due = tasks.Where(t => t.NextStart <= now).ToList();
                foreach (Task t in due) t.Advance(now);
            }
            foreach (Task t in due) t.Fire();
        }

        private static void Tick(object state)
        {
            RunDue(DateTime.Now);
        }
    }
}
