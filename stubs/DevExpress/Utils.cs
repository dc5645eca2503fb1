// Stands in for the DevExpress control suite: DevExpress.Utils and DevExpress.LookAndFeel.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>Mouse arguments raised by the controls' click and double-click events.</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours, image and text options of a control element.</summary>
    public class AppearanceObject
    {
        public event EventHandler Changed;

        private Image image;
        private Color backColor, backColor2;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The serialised image list the designer reads from resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>Images by index; an index it lacks gives null.</summary>
    public class ImageCollectionImages
    {
        private readonly List<Image> list = new List<Image>();

        public Image this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public int Count { get { return list.Count; } }

        internal void Add(Image image)
        {
            list.Add(image);
        }

        internal void Clear()
        {
            list.Clear();
        }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageCollectionStreamer imageStream;

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();

        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                Images.Clear();
                if (value != null)
                    foreach (Image image in value.Images) Images.Add(image);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// This controller has no members and shows no tooltips, unlike the DevExpress
    /// ToolTipController, which displays tooltips for the controls it is assigned to.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// The skin name is only stored here, whereas in DevExpress setting it on the default
        /// look-and-feel restyles the application's skinned controls.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
        {
            container?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
