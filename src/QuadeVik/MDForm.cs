using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace QuadeVik
{
	public class MDForm : System.Windows.Forms.Form
	{
	
		protected MDBalloonTip Balloon = null;
		protected MDBalloonTip ControlBalloon = null;
		protected bool BalloonEventHandlerAdded = false;
		private ControlBalloonInfo[] ControlBalloonTips = null;
		private Control HoverControl = null;

		/// <summary>
		/// Static, so the type set by one form applies to every form created afterwards through the
		/// constructor.
		/// </summary>
		protected static Type ResourceAssembly = null;
		protected static Type QuadeVikResourceAssembly = null;
		private SingleAssemblyComponentResourceManager LocalizedResources = null;

		private List<ComboBox> cbControls = new List<ComboBox>();
		private MDBalloonTip.eBalloonAlignment BalloolAlign = MDBalloonTip.eBalloonAlignment.BottomRight;

		// Default gradient
		private Color GradientColor1 = System.Drawing.Color.LightBlue;
		private Color GradientColor2 = System.Drawing.Color.LightSlateGray;
		private float GradientAngle = 30f;

		public MDForm() : base()
		{
			// Redraw the background when the form is resized
			this.SetStyle(ControlStyles.ResizeRedraw, true);

			// Initialize Localization Resources
			if (ResourceAssembly != null)
			{
				InitializeLocalizedResources(ResourceAssembly);
			}
		}

		protected void SetGradient(Color color1_, Color color2_, float angle_)
		{
			GradientColor1 = color1_;
			GradientColor2 = color2_; 
			GradientAngle = angle_;

			// Invalidate to repaint
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs paintEvent_)
		{
			Rectangle paintArea = new Rectangle (0, 0, this.Width, this.Height);
			// The brush covers the whole window including borders, with the angle in degrees
			// measured clockwise from the x-axis.
			LinearGradientBrush gradientBrush = new LinearGradientBrush(paintArea, GradientColor1, GradientColor2, GradientAngle); 
			paintEvent_.Graphics.FillRectangle(gradientBrush, paintArea); 
			gradientBrush.Dispose();
		}

		private void InitializeComponent()
		{
			//SuspendLayout
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

		protected struct ControlBalloonInfo
		{
			public ControlBalloonInfo(Control control_, string title_, string text_)
			{
				Control = control_;
				Title = title_;
				Text = text_;
			}

			public Control Control;
			public string Title;
			public string Text;
		}

		protected void PopulateEnumComboBoxFromResource(ComboBox comboBox_, Type enum_, string resourcePrefix_)
		{
			// Casting to int[] requires an enum whose underlying type is int; other underlying
			// types make this cast throw.
			int[] enumValues = ((int[]) System.Enum.GetValues(enum_));
			string[] enumNames = System.Enum.GetNames(enum_);

			for (int i = 0; i < enumValues.Length; i++)
			{
				// Names and values are paired by index, so the resource key for each item is the
				// prefix plus the member name, e.g. prefix "Mode_" and member Fast gives
				// "Mode_Fast".
				comboBox_.Items.Add(new MDStringTagItem(GetLocalizedString(resourcePrefix_ + enumNames[i]), enumValues[i]));
			}
		}

		public void SetBalloolAlign(MDBalloonTip.eBalloonAlignment align_)
		{
			BalloolAlign = align_;
		}

		public void ShowBalloon(Control control_, string caption_, string message_)
		{
			try
			{
				// A new balloon replaces the previous one, which is closed first.
				if (Balloon != null)
				{
					Balloon.Dispose();
				}
				Balloon = new MDBalloonTip();
				Balloon.Parent = control_;
				Balloon.Align = BalloolAlign;
				Balloon.TitleIcon = ToolTipIcon.Error;
				Balloon.Title = caption_;
				Balloon.Text = message_;
				Balloon.Show();

				// Add event handlers to close tip to each control once: any added before are removed
				BalloonEventHandlerAdded = true;
				control_.Move -= new System.EventHandler(this.OnCloseBalloonTip);
				control_.Move += new System.EventHandler(this.OnCloseBalloonTip);
				control_.LostFocus -= new System.EventHandler(this.OnCloseBalloonTip);
				control_.LostFocus += new System.EventHandler(this.OnCloseBalloonTip);
				control_.MouseLeave -= new System.EventHandler(this.OnCloseBalloonTip);
				control_.MouseLeave += new System.EventHandler(this.OnCloseBalloonTip);
			}
			catch
			{
			}
		}

		protected virtual void OnCloseBalloonTip(object sender_, System.EventArgs e_)
		{
			if (Balloon != null)
			{
				Balloon.Dispose();
			}
			Balloon = null;

			if (ControlBalloon != null)
			{
				ControlBalloon.Dispose();
			}
			ControlBalloon = null;
		}

		protected virtual void OnMouseEnter(object sender_, System.EventArgs e_)
		{
			// Only show the tip on the last control to have it
			if (Balloon != null || (ControlBalloon != null && HoverControl == (Control)sender_))
			{
				return;
			}
			else if (ControlBalloon != null)
			{
				ControlBalloon.Dispose();
				ControlBalloon = null;
			}

			// Find the index of the balloon
			int controlIndex = -1;
			// Stops at the first matching entry, so a control listed twice uses its first title
			// and text.
			for(int i = 0; (controlIndex == -1) && ControlBalloonTips != null && (i < ControlBalloonTips.Length); i++)
			{
				if (ControlBalloonTips[i].Control == (Control)sender_)
				{
					controlIndex = i;
				}
			}

			if (controlIndex != -1)
			{
				// Store the current hover control
				HoverControl = (Control)sender_;

				// Create and display new balloon
				ControlBalloon = new MDBalloonTip();
				ControlBalloon.Parent = HoverControl;
				ControlBalloon.Align = BalloolAlign;
				ControlBalloon.TitleIcon = ToolTipIcon.Info;
				ControlBalloon.Title = ControlBalloonTips[controlIndex].Title;
				ControlBalloon.Text = ControlBalloonTips[controlIndex].Text;
				ControlBalloon.Show();

				// Position at the lower right corner of the control
				Point pos = ((Control)sender_).PointToScreen(new Point(((Control)sender_).Width, ((Control)sender_).Height));
				ControlBalloon.SetBalloonPosition(pos.X, pos.Y);
			}
		}

		#region Localized Resources

		public void SetResourceAssembly(Type type_)
		{
			ResourceAssembly = type_;
			InitializeLocalizedResources(ResourceAssembly);
		}

		public void SetQuadeVikResourceAssembly(Type type_)
		{
			QuadeVikResourceAssembly = type_;
		}

		protected void InitializeLocalizedResources(Type type_)
		{
			LocalizedResources = new SingleAssemblyComponentResourceManager(type_);
		}

		public string GetLocalizedString(string property_)
		{
			if (LocalizedResources == null)
			{
				// Returns a visible marker instead of throwing, so missing setup shows in the UI
				// text.
				return "[LocalizedResources Not Initialized]";
			}

			try
			{
				// A missing key in an existing set may return null rather than throw; only lookup
				// failures reach the marker below.
				return LocalizedResources.GetString(property_);
			}
			catch
			{
				return String.Format("[Resource String \"{0}\" Not Found]", property_);
			}
		}

	
		public class SingleAssemblyComponentResourceManager : ComponentResourceManager
		{	
			public SingleAssemblyComponentResourceManager(Type t) : base(t)
			{
				ContextTypeInfo = t;
			}

			protected override ResourceSet InternalGetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents)
			{
				// The following code was copied from the MSFT ComponentResourceManager

				// Try to get the ResourceSet from the ResourceSets property using the
				// current culture. If a ResourceSet is found, return it.
				ResourceSet rs = (ResourceSet)ResourceSets[culture];
				if (rs == null)
				{
					Stream moduleResourceStream = null;
					String resourceFileName = null;

					// We also need to cache the resources for neutral cultures, to avoid
					// repeated attempts to find the culture-specific form of a resource in
					// our satellite assembly. If the callers asked for the neutral
					// language, then we have already tried that.
					if (NeutralResourcesCulture == null)
						NeutralResourcesCulture = System.Resources.ResourceManager.GetNeutralResourcesLanguage(MainAssembly);

					// Asking for the neutral culture is mapped to the invariant culture so its
					// resources are cached under one key rather than looked up twice.
					if (NeutralResourcesCulture.Equals(culture))
						culture = CultureInfo.InvariantCulture;

					// Next, try to get the resources from our resources subdirectory
					// relative to the application directory
					resourceFileName = GetResourceFileName(culture);

					// Earlier versions of VS incorrectly created resource files ending in -LOC.en-US, or
					// similar strings that include "LOC" in the country code position. Once this is corrected by setting bAppendLOC to false,
					// InitializeLocalizedResources works perfectly.  
					//
					// However, we may have unfixed resource files floating around in customer systems. Those files will end in 
					// something like -LOC.en-GB (notice the "LOC" in the country code position) or more exotically -lol.ar-SA
					// or -lol.ar-JO. On desktop systems, we can still find those; on mobile systems, the hack below seems necessary.
					// This strips the country code from the resource names.
					resourceFileName = stripLocCountry.Replace(resourceFileName, "${1}${3}");

					// The lookup is scoped to the context type's namespace in the main assembly
					// only; satellite assemblies are reached only through the base fallback below.
					moduleResourceStream = MainAssembly.GetManifestResourceStream (ContextTypeInfo, resourceFileName);
					
					if (moduleResourceStream != null)
					{
						rs = new ResourceSet (moduleResourceStream);
						AddResourceSet (ResourceSets, culture, ref rs);
					}
					else
					{
						// When no embedded stream matches, the standard manager does the search
						// and its own caching.
						rs = base.InternalGetResourceSet (
							culture, 
							createIfNotExists, 
							tryParents
							);
					}
				}
		
				return rs;
			}

			private static void AddResourceSet(Hashtable localResourceSets, CultureInfo culture, ref ResourceSet rs)
			{
				// Another thread may have stored a set for this culture since the cache was read;
				// the stored one wins and ours is disposed, so callers always share one instance.
				lock (localResourceSets)
				{
					// If another thread added this culture, return that resource and we'll just
					// let the ResourceSet we created be garbage collected.
					ResourceSet lostRace = (ResourceSet)localResourceSets[culture];
					if (lostRace != null)
					{
						if (!Object.Equals(lostRace, rs))
						{
							rs.Dispose();
							rs = lostRace;
						}
					}
					else
					{
						localResourceSets.Add(culture, rs);
					}
				}
			}

			private Type ContextTypeInfo;
			private CultureInfo NeutralResourcesCulture;
			/// <summary>
			/// Greedy first group means the last "xx-yy" pair in the name is the one removed; names
			/// without such a pair pass through unchanged.
			/// </summary>
			private Regex stripLocCountry = new Regex(@"(.*\w{2})(-\w{2})(.*)", RegexOptions.Compiled);
		}

		#endregion
	}
}
