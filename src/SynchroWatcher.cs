/*
 * Declares the callback type for subscribers to SynchroWatcher events.
 */
namespace Synchro
{
    /// <summary>
    /// Follows the standard .NET sender-plus-arguments event handler shape.
    /// </summary>
    public delegate void SynchroWatcherEventHandler(object sender, SynchroWatcherEventArgs e);
}
