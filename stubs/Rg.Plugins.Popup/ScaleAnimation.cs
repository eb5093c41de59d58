// Stand-in for the popup library's ScaleAnimation: holds the values WiFiInformationPopupPage.xaml:13-19
// sets (PositionIn, PositionOut, ScaleIn, ScaleOut, DurationIn, EasingIn) for the phone stand-in to read.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    /// <summary>
    /// Where the popup comes from or goes to; only the two values the XAML names, the enum's name
    /// and values chosen.
    /// </summary>
    public enum AnimationPosition
    {
        Center,
        Bottom
    }

    public class ScaleAnimation
    {
        public AnimationPosition PositionIn { get; set; }

        public AnimationPosition PositionOut { get; set; }

        public double ScaleIn { get; set; }

        public double ScaleOut { get; set; }

        /// <summary>
        /// Milliseconds.
        /// </summary>
        public uint DurationIn { get; set; }

        public Easing EasingIn { get; set; }
    }
}
