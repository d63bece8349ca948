/*
 * Holds one priority: its ID, trimmed name, UID, visibility and display appearance. The appearance
 * is stored as separate public colour, font, gradient and alignment properties, which
 * XmlSerializer writes one by one. The Appearance property converts between those properties and a
 * single AppearanceData object in both directions. Priorities keys its list on ID, creates entries
 * through the two constructors and copies edits in with InitializeFromPriority.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Pribedex.Applications.Selmezo
{
	/// <summary>
	/// This class stores a single priority and its appearance.
	/// </summary>
	[XmlRoot("Priority")]
	public class Priority : IComparable
    {
        /// <summary>
        /// This default ID makes a priority built by the parameterless constructor the fallback
        /// entry that Priorities treats specially.
        /// </summary>
        private int m_id = Priorities.MAX_PRIORITIES;
        private string m_name = "None";

        private int m_foreColorR = 0;
        private int m_foreColorG = 0;
        private int m_foreColorB = 0;

        private bool m_fontBold;
        private bool m_fontItalic;
        private bool m_fontUnderline;

        private bool m_textCenter;
        private bool m_textRight;
        private bool m_visible = true;

        private string m_uid = "";
        /// <summary>
        /// One instance lasts for the object's lifetime: the Appearance getter overwrites and
        /// returns it rather than creating a new one.
        /// </summary>
        private Data.AppearanceData m_appearance = new Data.AppearanceData();

        public Priority()
		{
			m_name = SR.GetString("NONE");
		}

        /// <summary>
        /// The appearance is copied value by value through the Appearance setter, and the object
        /// passed in is not kept.
        /// </summary>
        public Priority(int id, string name, Data.AppearanceData appearance)
		{
			m_id = id;
			m_name = name;
			this.Appearance = appearance;
		}

		/// <summary>
		/// This Priority is initialized from a specified priority.
		/// The Appearance is copied from the priority passed in.
		/// </summary>
		/// <param name="priority"></param>
		public void InitializeFromPriority(Priority priority)
		{
			try
			{
                // Copies ID, UID, name, visibility and appearance. The source's AppearanceData is
                // only read, so the two priorities do not share an appearance object afterwards.
                m_id = priority.m_id;
                m_uid = priority.m_uid;
				m_name = priority.m_name;
                m_visible = priority.m_visible;

                Appearance = priority.Appearance;
			}
			catch(Exception e)
			{
				ErrorHandler.StackError(e);
				throw;
			}
		}

        /// <summary>
        /// Prefixes the ID except on the fallback entry. For example, ID 5 named MEDIUM gives "5
        /// MEDIUM", while the entry with ID MAX_PRIORITIES gives just its name.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            if (m_id != Priorities.MAX_PRIORITIES)
            {
                s = m_id.ToString() + " " + m_name;
            }
            else
            {
                s = m_name;
            }
            return s;
        }

        public int ID { get => m_id; set => m_id = value; }
        /// <summary>
        /// The getter and the setter both trim, so a name stored with surrounding spaces, for
        /// example from XML, still reads back trimmed.
        /// </summary>
        public string Name
        {
            get => m_name.Trim();
            set
            {
                string trimmedName = value.Trim();
                if (m_name != trimmedName)
                {
                    m_name = trimmedName;
                }
            }
        }

        /// <summary>
        /// Gets/sets the appearance for the priority.
        /// </summary>
        public Data.AppearanceData Appearance
        {
            // Rebuilds the cached m_appearance from the component properties on every read and
            // returns that same instance. Edits made to the returned object are therefore lost on
            // the next read unless they are passed back through the setter. The font colour alpha
            // is always 255.
            get
            {
                m_appearance.BackColorArgb1 = Color.FromArgb(BackColorA, BackColorR, BackColorG, BackColorB).ToArgb();
                m_appearance.BackColorArgb2 = Color.FromArgb(BackColorA2, BackColorR2, BackColorG2, BackColorB2).ToArgb();
                m_appearance.BackGradientStyle = this.GradientStyle;
                m_appearance.Bold = FontBold;
                m_appearance.FontColorArgb = Color.FromArgb(255, ForeColorR, ForeColorG, ForeColorB).ToArgb();
                m_appearance.FontName = FontName;
                m_appearance.FontSize = FontSize;
                m_appearance.Italic = FontItalic;
                m_appearance.Underline = FontUnderline;
                // Alignment precedence is Left, then Right, then Center, so Left wins when several
                // flags are true, and Center is the result when none is.
                if (TextLeft)
                {
                    m_appearance.TextAlign = Data.TextAlignment.Left;
                }
                else if (TextRight)
                {
                    m_appearance.TextAlign = Data.TextAlignment.Right;
                }
                else
                {
                    m_appearance.TextAlign = Data.TextAlignment.Center;
                }
                return m_appearance;
            }// get
            set
            {
                // ReferenceEquals is tested first so that an edited m_appearance passed back in is
                // copied; evaluating the Appearance getter first would rebuild m_appearance from
                // the old fields and erase those edits. Any other value is copied only when
                // AppearancesAreDifferent reports a difference.
                if (ReferenceEquals(value, m_appearance) || Utilities.AppearancesAreDifferent(value, Appearance))
                {
                    Color backColor1 = Color.FromArgb(value.BackColorArgb1);
                    Color backColor2 = Color.FromArgb(value.BackColorArgb2);
                    // Only the RGB part of FontColorArgb is kept, so an alpha of 128 reads back as
                    // 255.
                    Color fontColor = Color.FromArgb(value.FontColorArgb);
                    this.BackColorA = backColor1.A;
                    this.BackColorA2 = backColor2.A;
                    this.BackColorB = backColor1.B;
                    this.BackColorB2 = backColor2.B;
                    this.BackColorG = backColor1.G;
                    this.BackColorG2 = backColor2.G;
                    this.BackColorR = backColor1.R;
                    this.BackColorR2 = backColor2.R;
                    this.FontBold = value.Bold;
                    this.FontItalic = value.Italic;
                    this.FontName = value.FontName;
                    this.FontSize = value.FontSize;
                    this.FontUnderline = value.Underline;
                    this.ForeColorB = fontColor.B;
                    this.ForeColorG = fontColor.G;
                    this.ForeColorR = fontColor.R;
                    this.GradientStyle = value.BackGradientStyle;
                    // Each flag is set from TextAlign, so exactly one is true for Left, Center or
                    // Right. Any other alignment leaves all three false, which the getter reads as
                    // Center.
                    this.TextCenter = value.TextAlign == Data.TextAlignment.Center;
                    this.TextLeft = value.TextAlign == Data.TextAlignment.Left;
                    this.TextRight = value.TextAlign == Data.TextAlignment.Right;
                }
            }
        }

		public bool Visible
		{
			get
			{
				return m_visible;
			}
			set
			{
				m_visible = value;
			}
		}

        #region IComparable Members

        // Used to sort priorities by ID number for the Priorities Sorted List.
        // Note: this assumes that the object comparing to is of type Priority.
        public int CompareTo(object obj)
		{
			return this.ID.CompareTo(((Priority)obj).ID);
		}
        #endregion
        public string UID { get => m_uid; set => m_uid = value; }

        public int BackColorA { get => m_backColorA; set => m_backColorA = value; }

        public int BackColorR { get => m_backColorR; set => m_backColorR = value; }

        public int BackColorG { get => m_backColorG; set => m_backColorG = value; }

        public int BackColorB { get => m_backColorB; set => m_backColorB = value; }

        public int BackColorA2 { get => m_backColorA2; set => m_backColorA2 = value; }

        public int BackColorR2 { get => m_backColorR2; set => m_backColorR2 = value; }

        public int BackColorG2 { get => m_backColorG2; set => m_backColorG2 = value; }

        public int BackColorB2 { get => m_backColorB2; set => m_backColorB2 = value; }

        public int GradientStyle { get => m_gradientStyle; set => m_gradientStyle = value; }

        public int ForeColorR { get => m_foreColorR; set => m_foreColorR = value; }

        public int ForeColorG { get => m_foreColorG; set => m_foreColorG = value; }

        public int ForeColorB { get => m_foreColorB; set => m_foreColorB = value; }

        public string FontName { get => m_fontName; set => m_fontName = value; }

        public int FontSize { get => m_fontSize; set => m_fontSize = value; }

        public bool FontBold { get => m_fontBold; set => m_fontBold = value; }

        public bool FontItalic { get => m_fontItalic; set => m_fontItalic = value; }

        public bool FontUnderline { get => m_fontUnderline; set => m_fontUnderline = value; }

        public bool TextLeft { get => m_textLeft; set => m_textLeft = value; }

        public bool TextCenter { get => m_textCenter; set => m_textCenter = value; }

        public bool TextRight { get => m_textRight; set => m_textRight = value; }

        static FormMain m_mainForm;
        public static FormMain MainForm
        {
            set
            {
                m_mainForm = value;
            }
        }
        /// <summary>
        /// Defaults are an opaque white first colour, a second colour of 225 in each of R, G and B,
        /// gradient style 2, Arial at size 9, and left alignment.
        /// </summary>
        private int m_backColorA = 255;
        private int m_backColorR = 255;
        private int m_backColorG = 255;
        private int m_backColorB = 255;
        private int m_backColorA2 = 255;
        private int m_backColorR2 = 225;
        private int m_backColorG2 = 225;
        private int m_backColorB2 = 225;
        private int m_gradientStyle = 2;
        private string m_fontName = "Arial";
        private int m_fontSize = 9;
        private bool m_textLeft = true;
    }
}
