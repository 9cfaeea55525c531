// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar (DevExpress is not served): the settings of a MarqueeProgressBarControl; Stopped pauses its animation.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMarqueeProgressBar : ISupportInitialize
    {
        private bool stopped;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public Color StartColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.Empty;
        public ProgressAnimationMode ProgressAnimationMode { get; set; }
        public bool ShowTitle { get; set; }

        public bool Stopped
        {
            get { return stopped; }
            set { stopped = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Raised when a setting that the control shows changes.</summary>
        internal event EventHandler Changed;

        /// <summary>
        /// BeginInit does nothing in this stub, so setting Stopped between BeginInit and EndInit
        /// raises Changed at once, and EndInit raises it again. DevExpress repository items hold
        /// back their change notices until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed?.Invoke(this, EventArgs.Empty); }
            public bool AllowFocused { get; set; } = true;
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
}
}
