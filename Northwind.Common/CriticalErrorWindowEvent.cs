namespace Northwind.Common
{
    /// <summary>
    /// Generic Toaster event for showing any kind of critical alert window.  This applies to floating alert windows that are critical not to the system functioning but to the user right now.
    /// </summary>
    public class CriticalErrorWindowEvent
    {
        /// <summary>
        /// True while a critical window is showing. Listeners use it to hold back other modal
        /// popups that arrive at unpredictable times.
        /// </summary>
        public bool HasCriticalErrorWindowOpen;

        /// <param name="hasCriticalErrorWindowOpen">A boolean indicating if its safe for the application to issue certain modal actions popups at this moment.  This is important to coordinate the display of indeterminately timed popup exceptions</param>
        public CriticalErrorWindowEvent(bool hasCriticalErrorWindowOpen)
        {
            HasCriticalErrorWindowOpen = hasCriticalErrorWindowOpen;
        }
    }
}
