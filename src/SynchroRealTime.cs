/*
 * Turns file activity in a source folder, and in two-way mode in a target folder too, into op
 * objects aimed at the other folder. FileSystemWatcher events on each side become change, create,
 * delete or rename ops pushed onto per-side stacks. Two 30 ms timers report activity through
 * SynchroEvent and pop the ops whose isComplete is set. Start configures the watchers from a
 * SynchroTaskData. When a folder cannot be watched yet, a 2 s starter timer retries until it can,
 * and Stop turns all of this off. The watcher handlers and the queue ticks share the stacks and
 * the log text under one lock.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Timers;

namespace Synchro
{
    public class SynchroRealTime
    {   
        /// <summary>
        /// Watch the source folder and, only in two-way mode, the target folder. Each is configured
        /// in Start and retried by its starter timer.
        /// </summary>
        private FileSystemWatcher WatchSource = new FileSystemWatcher();
        private FileSystemWatcher WatchTarget = new FileSystemWatcher();
        /// <summary>
        /// Starter timers run every 2 s after Start fails to watch a side, and each stops itself
        /// once its watcher comes up.
        /// </summary>
        private System.Timers.Timer timerSourceStarter = new System.Timers.Timer();
        private System.Timers.Timer timerTargetStarter = new System.Timers.Timer();
        /// <summary>
        /// Queue timers run every 30 ms while a side is watched. Each reports on one side's stacks
        /// and pops that side's finished ops.
        /// </summary>
        private System.Timers.Timer timerSource = new System.Timers.Timer();
        private System.Timers.Timer timerTarget = new System.Timers.Timer();

        /// <summary>
        /// Ops raised by source-folder events, one stack per kind. The top is the newest op, and an
        /// op is only ever popped from the top once it is finished.
        /// </summary>
        private Stack<SynchroChangeOp> schange = new Stack<SynchroChangeOp>();
        private Stack<SynchroCreateOp> screate = new Stack<SynchroCreateOp>();
        private Stack<SynchroDeleteOp> sdelete = new Stack<SynchroDeleteOp>();
        private Stack<SynchroRenameOp> srename = new Stack<SynchroRenameOp>();

        /// <summary>
        /// Ops raised by target-folder events, built with the two folder paths in reverse order so
        /// that the target is the origin.
        /// </summary>
        private Stack<SynchroChangeOp> tchange = new Stack<SynchroChangeOp>();
        private Stack<SynchroCreateOp> tcreate = new Stack<SynchroCreateOp>();
        private Stack<SynchroDeleteOp> tdelete = new Stack<SynchroDeleteOp>();
        private Stack<SynchroRenameOp> trename = new Stack<SynchroRenameOp>();

        private SynchroTaskData syncdata = new SynchroTaskData();
        
        public event SynchroWatcherEventHandler SynchroEvent;
        /// <summary>
        /// Text for the next SynchroEvent. UpdateLog clears it after each raise, so every message
        /// is sent once.
        /// </summary>
        private string synchrolog;
        /// <summary>
        /// True only while UpdateDateTime raises its event.
        /// </summary>
        private bool ismodified;
        /// <summary>
        /// Set once a side's watcher and queue timer are running. Each watcher handler checks the
        /// other side's flag before it pauses that side's watcher.
        /// </summary>
        private bool isSourceStarted;
        private bool isTargetStarted;
        /// <summary>
        /// Keeps the starter ticks from sending the start message more than once per run. Stop
        /// clears it.
        /// </summary>
        private bool isLogUpdated;
        /// <summary>
        /// Set by UpdateDateTime. The ticks clear it only when every stack on both sides is empty.
        /// </summary>
        private bool isbusy;
        /// <summary>
        /// Each two-way handler pauses the other side's watcher while it copies, which holds only
        /// while one handler runs at a time; Mono raises the watchers' events on several threads at
        /// once, so the handlers take this lock in turn. The queue ticks take it too, since the
        /// stacks and the log text are shared with the handlers and between the two ticks.
        /// </summary>
        private object watchlock = new object();

        public SynchroRealTime()
        {
            this.Initialize();
        }

        /// <summary>
        /// Setting this alone does not move the watchers. Start takes its own data and sets the
        /// watched paths from it.
        /// </summary>
        public SynchroTaskData SyncData
        {
            get { return syncdata; }
            set { syncdata = value; }
        }
        
        public string SynchroLog
        {
            get { return synchrolog; }
        }

        public bool IsModified
        {
            get { return ismodified; }
            set { ismodified = value; }
        }

        public bool isBusy
        {
            get { return isbusy; }
            set { isbusy = value; }
        }
        
        /// <summary>
        /// No SynchronizingObject is set on the timers, so this usually runs on a thread-pool
        /// thread from a timer tick, or else on the thread that called Start or Stop. With no
        /// subscriber, nothing happens.
        /// </summary>
        protected virtual void OnRaiseEvent(SynchroWatcherEventArgs e)
        {
            if (SynchroEvent != null)
            {
                SynchroEvent(this, e);
            }
        }

        /// <summary>
        /// Sends a snapshot of the data, the log text and both flags, then empties the log text so
        /// the next 30 ms tick does not repeat the message.
        /// </summary>
        protected virtual void UpdateLog()
        {
            SynchroWatcherEventArgs evnt = new SynchroWatcherEventArgs(syncdata, synchrolog, ismodified, isbusy);
            this.OnRaiseEvent(evnt);
            synchrolog = "";
        }

        /// <summary>
        /// Stamps the current local time and a success status, then raises one event with
        /// IsModified true. IsModified drops back to false right after, but isBusy stays true until
        /// a tick finds every stack empty.
        /// </summary>
        protected virtual void UpdateDateTime()
        {
            syncdata.LastSyncDateTime = System.DateTime.Now.ToString();
            syncdata.SyncStatus = "Successfully Synchronized";            
            ismodified = true;
            isbusy = true;
            UpdateLog();
            ismodified = false;
        }

        /// <summary>
        /// While its stacks are empty, each running queue timer calls this with false every 30 ms,
        /// so subscribers get a steady idle signal.
        /// </summary>
        protected virtual void UpdateBusy(bool busy)
        {
            isbusy = busy;
            UpdateLog();
        }

        /// <summary>
        /// Routes every watcher event through watchlock, hooks each timer to its tick and sets the
        /// intervals. Each call adds one more handler to every event, so the constructor's single
        /// call is the one that wires them.
        /// </summary>
        protected void Initialize()
        {
            syncdata = new SynchroTaskData();
            WatchSource.Changed += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_SourceChanged(sender, e); };
            WatchSource.Created += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_SourceCreated(sender, e); };
            WatchSource.Deleted += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_SourceDeleted(sender, e); };
            WatchSource.Renamed += delegate(object sender, RenamedEventArgs e) { lock (watchlock) this.SyncWatcher_SourceRenamed(sender, e); };

            WatchTarget.Changed += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_TargetChanged(sender, e); };
            WatchTarget.Created += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_TargetCreated(sender, e); };
            WatchTarget.Deleted += delegate(object sender, FileSystemEventArgs e) { lock (watchlock) this.SyncWatcher_TargetDeleted(sender, e); };
            WatchTarget.Renamed += delegate(object sender, RenamedEventArgs e) { lock (watchlock) this.SyncWatcher_TargetRenamed(sender, e); };

            timerSource.Elapsed += new ElapsedEventHandler(this.timerSource_Tick);
            timerTarget.Elapsed += new ElapsedEventHandler(this.timerTarget_Tick);

            // 30 ms between queue checks. The timers repeat because AutoReset keeps its default of
            // true.
            timerSource.Interval = 30;
            timerTarget.Interval = 30;

            timerSourceStarter.Elapsed += new ElapsedEventHandler(this.timerSourceStarter_Tick);
            timerTargetStarter.Elapsed += new ElapsedEventHandler(this.timerTargetStarter_Tick);
            
            // 2000 ms between retries for a side that could not be watched.
            timerSourceStarter.Interval = 2000;
            timerTargetStarter.Interval = 2000; 
        }
        
        /// <summary>
        /// Configures and starts the source watcher and, in two-way mode, the target watcher too. A
        /// side whose setup throws, for instance when its folder cannot be found, is handed to its
        /// starter timer. Ends by sending either a start message or a waiting message.
        /// </summary>
        public void Start(SynchroTaskData data)
        {
            syncdata = data;

            try
            {
                // A non-empty Include.Folders list turns on recursive watching even when SubFolder
                // is false.
                if (syncdata.Include.Folders.Count > 0)
                {
                    WatchSource.IncludeSubdirectories = true;
                }
                else
                {
                    WatchSource.IncludeSubdirectories = syncdata.SubFolder;
                }
                WatchSource.Filter = "";
                // 64 KB event buffer. A burst of changes that overflows it between reads makes the
                // watcher lose events.
                WatchSource.InternalBufferSize = 65536;
                // Path is set after the other settings, so if it throws, those settings are
                // already in place. The starter tick then only has to retry Path and
                // EnableRaisingEvents.
                WatchSource.Path = syncdata.SourcePath;
                WatchSource.EnableRaisingEvents = true;
                timerSource.Start(); 
                // Reached only when nothing above threw.
                isSourceStarted = true;
            }
            catch
            {
                // Any failure above, not only a missing folder, hands the source side to the 2 s
                // retry.
                timerSourceStarter.Start();
            }
            if (syncdata.BiSynchro)
            {
                try
                {
                    if (syncdata.Include.Folders.Count > 0)
                    {
                        WatchTarget.IncludeSubdirectories = true;
                    }
                    else
                    {
                        WatchTarget.IncludeSubdirectories = syncdata.SubFolder;
                    }
                    WatchTarget.Filter = "";
                    WatchTarget.InternalBufferSize = 65536;
                    WatchTarget.Path = syncdata.TargetPath;
                    WatchTarget.EnableRaisingEvents = true;
                    timerTarget.Start(); 

                    isTargetStarted = true;
                }
                catch
                {
                    timerTargetStarter.Start();
                }
            }

            // In two-way mode the start message needs both sides up, while a one-way run needs
            // only the source.
            if (syncdata.BiSynchro)
            {
                if (isSourceStarted && isTargetStarted)
                {
                    synchrolog = "Bi-Directional Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                else
                {
                    synchrolog = "Waiting for Source or Target Drive to be ready - " + syncdata.SynchroTaskName + "\r\n";
                }
            }
            else
            {
                if (isSourceStarted)
                {
                    synchrolog = "Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                else
                {
                    synchrolog = "Waiting for Source or Target Drive to be ready - " + syncdata.SynchroTaskName + "\r\n";
                }
            }
            UpdateLog();
        }
        
        /// <summary>
        /// Turns off both watchers, the queue timers and the retries of a start that waits for a
        /// drive, so that the next Start begins afresh. Ops already on the stacks stay where they
        /// are.
        /// </summary>
        public void Stop() 
        {
            WatchSource.EnableRaisingEvents = false;
            WatchTarget.EnableRaisingEvents = false;
            timerSource.Stop();
            timerTarget.Stop();
            timerSourceStarter.Stop();
            timerTargetStarter.Stop();
            isSourceStarted = false;
            isTargetStarted = false;
            isLogUpdated = false;
            synchrolog = "Synchronize stopped for - " + syncdata.SynchroTaskName + "\r\n";
            UpdateLog();
        }
        
        /// <summary>
        /// Retries the source watcher every 2 s. A failed try is ignored and made again on the next
        /// tick, and a successful one stops this timer. The start message then goes out at most
        /// once per run, once every side the mode needs is up.
        /// </summary>
        private void timerSourceStarter_Tick(object sender, EventArgs e)
        {
            try
            {
                WatchSource.Path =syncdata.SourcePath;
                WatchSource.EnableRaisingEvents = true;
                timerSource.Start(); 
                isSourceStarted = true;
                timerSourceStarter.Stop(); 
            }
            catch 
            {                
            }
            // Example: in two-way mode the target came up in Start but the source did not, so
            // Start logged the waiting message. When this tick succeeds, both flags are true and
            // isLogUpdated is false. The two-way start message goes out, and isLogUpdated blocks a
            // repeat.
            if (isSourceStarted && (isTargetStarted || !syncdata.BiSynchro) && !isLogUpdated)
            {
                if (syncdata.BiSynchro)
                {
                    synchrolog = "Bi-Directional Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                else
                {
                    synchrolog = "Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                UpdateLog();
                isLogUpdated = true;
            }
        }

        /// <summary>
        /// Target counterpart of timerSourceStarter_Tick. This timer only runs in two-way mode, so
        /// both sides must be up before the start message is sent.
        /// </summary>
        private void timerTargetStarter_Tick(object sender, EventArgs e)
        {
            try
            {
                WatchTarget.Path = syncdata.TargetPath;
                WatchTarget.EnableRaisingEvents = true;
                timerTarget.Start(); 
                isTargetStarted = true;
                timerTargetStarter.Stop(); 
            }
            catch 
            {                 
            }
            if (isSourceStarted && isTargetStarted && !isLogUpdated)
            {
                if (syncdata.BiSynchro)
                {
                    synchrolog = "Bi-Directional Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                else
                {
                    synchrolog = "Synchronize started for - " + syncdata.SynchroTaskName + "\r\n";
                }
                UpdateLog();
                isLogUpdated = true;
            }
        }

        /// <summary>
        /// Queues a change op from the source to the target for the changed relative name. In
        /// two-way mode, target events are off while the op is constructed, so target activity in
        /// that span raises no reverse op. The isTargetStarted check also keeps this handler from
        /// switching on a target watcher that never came up.
        /// </summary>
        private void SyncWatcher_SourceChanged(object sender, FileSystemEventArgs e)
        {
            if (syncdata.BiSynchro && isTargetStarted)
            {
                WatchTarget.EnableRaisingEvents = false;
                schange.Push(new SynchroChangeOp(syncdata.SourcePath, syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchTarget.EnableRaisingEvents = true;
            }
            else
            {
                schange.Push(new SynchroChangeOp(syncdata.SourcePath, syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// Same pause rule as SyncWatcher_SourceChanged, queuing a create op from the source to the
        /// target.
        /// </summary>
        private void SyncWatcher_SourceCreated(object sender, FileSystemEventArgs e)
        {
            if (syncdata.BiSynchro && isTargetStarted)
            {
                WatchTarget.EnableRaisingEvents = false;
                screate.Push(new SynchroCreateOp(syncdata.SourcePath, syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchTarget.EnableRaisingEvents = true;
            }
            else
            {
                screate.Push(new SynchroCreateOp(syncdata.SourcePath, syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// A delete op gets only the target path and the relative name, which is the place where
        /// the entry is removed.
        /// </summary>
        private void SyncWatcher_SourceDeleted(object sender, FileSystemEventArgs e)
        {
            if (syncdata.BiSynchro && isTargetStarted)
            {
                WatchTarget.EnableRaisingEvents = false;
                sdelete.Push(new SynchroDeleteOp(syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchTarget.EnableRaisingEvents = true;
            }
            else
            {
                sdelete.Push(new SynchroDeleteOp(syncdata.TargetPath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// The op gets both folder paths and both the old and the new relative names.
        /// </summary>
        private void SyncWatcher_SourceRenamed(object sender, RenamedEventArgs e)
        {
            if (syncdata.BiSynchro && isTargetStarted)
            {
                WatchTarget.EnableRaisingEvents = false;
                srename.Push(new SynchroRenameOp(syncdata.SourcePath, syncdata.TargetPath, e.OldName, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchTarget.EnableRaisingEvents = true;
            }
            else
            {
                srename.Push(new SynchroRenameOp(syncdata.SourcePath, syncdata.TargetPath, e.OldName, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// Mirror of SyncWatcher_SourceChanged with the folders swapped, so the op runs from the
        /// target to the source. Only isSourceStarted is checked, because target events occur only
        /// in two-way mode.
        /// </summary>
        private void SyncWatcher_TargetChanged(object sender, FileSystemEventArgs e)
        {
            if (isSourceStarted)
            {
                WatchSource.EnableRaisingEvents = false;
                tchange.Push(new SynchroChangeOp(syncdata.TargetPath, syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchSource.EnableRaisingEvents = true;
            }
            else
            {
                tchange.Push(new SynchroChangeOp(syncdata.TargetPath, syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// Same pause rule as SyncWatcher_TargetChanged, queuing a create op from the target to the
        /// source.
        /// </summary>
        private void SyncWatcher_TargetCreated(object sender, FileSystemEventArgs e)
        {
            if (isSourceStarted)
            {
                WatchSource.EnableRaisingEvents = false;
                tcreate.Push(new SynchroCreateOp(syncdata.TargetPath, syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchSource.EnableRaisingEvents = true;
            }
            else
            {
                tcreate.Push(new SynchroCreateOp(syncdata.TargetPath, syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
            }

        /// <summary>
        /// Queues on tdelete a delete of the same relative name under the source path.
        /// </summary>
        private void SyncWatcher_TargetDeleted(object sender, FileSystemEventArgs e)
        {
            if (isSourceStarted)
            {
                WatchSource.EnableRaisingEvents = false;
                tdelete.Push(new SynchroDeleteOp(syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchSource.EnableRaisingEvents = true;
            }
            else
            {
                tdelete.Push(new SynchroDeleteOp(syncdata.SourcePath, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }

        /// <summary>
        /// Same pause rule, carrying the old and new names from the target to the source.
        /// </summary>
        private void SyncWatcher_TargetRenamed(object sender, RenamedEventArgs e)
        {
            if (isSourceStarted)
            {
                WatchSource.EnableRaisingEvents = false;
                trename.Push(new SynchroRenameOp(syncdata.TargetPath, syncdata.SourcePath, e.OldName, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
                WatchSource.EnableRaisingEvents = true;
            }
            else
            {
                trename.Push(new SynchroRenameOp(syncdata.TargetPath, syncdata.SourcePath, e.OldName, e.Name, syncdata.Include, syncdata.Exclude, syncdata.BiSynchro));
            }
        }
        
        /// <summary>
        /// Runs every 30 ms. If any source stack holds an op, a sync is reported with a new
        /// timestamp; otherwise a not-busy status is sent, unless the target side is busy. The
        /// report is made before the stacks are trimmed, so an op that finished since the last
        /// tick still counts as activity once.
        /// </summary>
        private void timerSource_Tick(object sender, EventArgs e)
        {
            lock (watchlock)
            {
                // Example: the source stacks are empty but tchange holds one op. Neither branch
                // runs, so a not-busy report from here does not undo the target tick's busy
                // report.
                if (schange.Count > 0 || screate.Count > 0 || sdelete.Count > 0 || srename.Count > 0)
                {
                    UpdateDateTime();
                }
                else if (tchange.Count == 0 && tcreate.Count == 0 && tdelete.Count == 0 && trename.Count == 0)
                {
                    UpdateBusy(false);
                }
                // Each Clean call pops only finished ops from the top of its stack.
                CleanSourceChangeStack();
                CleanSourceCreateStack();
                CleanSourceDeleteStack();
                CleanSourceRenameStack();
            }
        }

        /// <summary>
        /// Mirror of timerSource_Tick for the target stacks. It runs only when Start or the target
        /// starter started the target timer, which happens only in two-way mode.
        /// </summary>
        private void timerTarget_Tick(object sender, EventArgs e)
        {
            lock (watchlock)
            {
                if (tchange.Count > 0 || tcreate.Count > 0 || tdelete.Count > 0 || trename.Count > 0)
                {
                    UpdateDateTime();
                }
                else if (schange.Count == 0 && screate.Count == 0 && sdelete.Count == 0 && srename.Count == 0)
                {
                    UpdateBusy(false);
                }
                CleanTargetChangeStack();
                CleanTargetCreateStack();
                CleanTargetDeleteStack();
                CleanTargetRenameStack();
            }
        }
        
        /// <summary>
        /// Pops finished ops from the top until it reaches an unfinished one or the stack is empty.
        /// Example: bottom to top, A is done, B is running and C is done. C is popped, the loop
        /// stops at B, and A waits until B is done. Any exception ends the pass and leaves the rest
        /// for the next tick.
        /// </summary>
        private void CleanSourceChangeStack()
        {
            try
            {
                while (schange.Count > 0)
                {
                    if (!schange.Peek().isComplete)
                    {
                        break;
                    }
                    schange.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping as CleanSourceChangeStack, for source create ops.
        /// </summary>
        private void CleanSourceCreateStack()
        {
            try
            {
                while (screate.Count > 0)
                {
                    if (!screate.Peek().isComplete)
                    {
                        break;
                    }
                    screate.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping, for source delete ops.
        /// </summary>
        private void CleanSourceDeleteStack()
        {
            try
            {
                while (sdelete.Count > 0)
                {
                    if (!sdelete.Peek().isComplete)
                    {
                        break;
                    }
                    sdelete.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping, for source rename ops.
        /// </summary>
        private void CleanSourceRenameStack()
        {
            try
            {
                while (srename.Count > 0)
                {
                    if (!srename.Peek().isComplete)
                    {
                        break;
                    }
                    srename.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping as CleanSourceChangeStack, for target change ops.
        /// </summary>
        private void CleanTargetChangeStack()
        {
            try
            {
                while (tchange.Count > 0)
                {
                    if (!tchange.Peek().isComplete)
                    {
                        break;
                    }
                    tchange.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping, for target create ops.
        /// </summary>
        private void CleanTargetCreateStack()
        {
            try
            {
                while (tcreate.Count > 0)
                {
                    if (!tcreate.Peek().isComplete)
                    {
                        break;
                    }
                    tcreate.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping, for target delete ops.
        /// </summary>
        private void CleanTargetDeleteStack()
        {
            try
            {
                while (tdelete.Count > 0)
                {
                    if (!tdelete.Peek().isComplete)
                    {
                        break;
                    }
                    tdelete.Pop();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same top-down popping, for target rename ops.
        /// </summary>
        private void CleanTargetRenameStack()
        {
            try
            {
                while (trename.Count > 0)
                {
                    if (!trename.Peek().isComplete)
                    {
                        break;
                    }
                    trename.Pop();
                }
            }
            catch
            {
            }
        }

        
    }
}
