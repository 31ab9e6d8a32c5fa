using System;

namespace GoogleMobileAds.Api
{
    // The event args for onAdFailedToLoad.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Message stays null until a caller sets it; the constructor leaves it unset.
        /// </summary>
        public string Message { get; set; }

        public AdFailedToLoadEventArgs()
        {
        }
    }
}
