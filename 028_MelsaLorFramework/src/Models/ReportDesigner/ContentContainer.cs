namespace MelsaLor.Framework.Models.ReportDesigner
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The content container.
    /// </summary>
    public class ContentContainer
    {
        /// <summary>
        /// The elements.
        /// </summary>
        private System.Collections.Generic.List<Element> elementsValue;

        /// <summary>
        /// The text.
        /// </summary>
        private string text;

        /// <summary>
        /// The properties.
        /// </summary>
        private KeyValue properties;

        /// <summary>
        /// The settings.
        /// </summary>
        private KeyValue settings;

        /// <summary>
        /// The elements.
        /// </summary>
        private List<Element> elementList;

        /// <summary>
        /// Initializes a new instance of the ContentContainer class.
        /// </summary>
        public ContentContainer()
        {
            // The constructor fills all three members so a new container never hands out null maps
            // or a null element list.
            this.Properties = new MelsaLor.Framework.Models.ReportDesigner.KeyValue();
            this.Settings = new MelsaLor.Framework.Models.ReportDesigner.KeyValue();
            // This goes through the public Elements property, which stores into elementList; the
            // private elements property and its elementsValue field stay null.
            this.Elements = new System.Collections.Generic.List<MelsaLor.Framework.Models.ReportDesigner.Element>();
        }

        /// <summary>
        /// Gets or sets Elements.
        /// </summary>
        private System.Collections.Generic.List<Element> elements
        {
            get
            {
                return this.elementsValue;
            }

            set
            {
                this.elementsValue = value;
            }
        }

        /// <summary>
        /// Gets or sets Text.
        /// </summary>
        public string Text 
        { 
            get
            {
                // Trimming happens on read, so the stored value keeps its surrounding whitespace
                // and null passes through unchanged. For example, " Total " is stored as set and
                // read back as "Total".
                return this.text == null ? null : this.text.Trim();
            }

            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// Gets or sets Properties.
        /// </summary>
        public KeyValue Properties
        {
            get
            {
                return this.properties;
            }

            set
            {
                this.properties = value;
            }
        }

        /// <summary>
        /// Gets or sets Settings.
        /// </summary>
        public KeyValue Settings
        {
            get
            {
                return this.settings;
            }

            set
            {
                this.settings = value;
            }
        }

        /// <summary>
        /// Gets or sets Elements.
        /// </summary>
        public System.Collections.Generic.List<Element> Elements
        {
            get
            {
                // The same list instance is returned, so changes made by a caller show up in this
                // container. Assigning null here makes GetVisibleElements return null and makes
                // GetDisplayableElements throw.
                return this.elementList;
            }

            set
            {
                this.elementList = value;
            }
        }

        /// <summary>
        /// The get visible elements.
        /// </summary>
        /// <param name="isSeperator">
        /// The is seperator.
        /// </param>
        /// <returns>
        /// The List object of Element type.
        /// </returns>
        public List<DBStructure.ReportField> GetFields()
        {
            return Elements.Select(x => x.Field).ToList();
        }

        public List<Element> GetElements(bool visibleOnly = false)
        {
            return visibleOnly ? GetDisplayableElements() : Elements;
        }

        public List<Element> GetVisibleElements(bool isSeperator = false)
        {
            // The isSeperator argument is not read, and no filter is applied. The result is the
            // live Elements list itself, including elements whose IsVisible() returns false.
            return this.Elements;
        }

        /// <summary>
        /// The get displayable elements.
        /// </summary>
        /// <returns>
        /// The List object of Element type.
        /// </returns>
        public List<Element> GetDisplayableElements()
        {
            // Only elements whose IsVisible() is true are kept, in their original order. The
            // result is a new list, so changing it leaves Elements unchanged.
            return this.Elements.Where(x => x.IsVisible()).ToList();
        }
    }
}
