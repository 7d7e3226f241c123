/*
 * Adds a BestWidth verb to the HexBox designer menu that sizes the control to its drawn canvas
 * plus the vertical scroll bar.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms.Design;

namespace CTtoCode.Class
{
    class HexBoxDesigner : ControlDesigner
	{
		public override DesignerVerbCollection Verbs
		{
			get
			{
				var returnCollection = new DesignerVerbCollection { new DesignerVerb("&BestWidth", OnBestWidth) };
				return returnCollection;
			}
		}

		private void OnBestWidth(object sender, EventArgs e)
		{
			// The canvas width is private, so it is read by field name. Renaming that field makes
			// GetField return null, and the verb then does nothing.
			FieldInfo ctlFieldInfo = typeof(HexBox).GetField("_mNCanvsWidth", BindingFlags.NonPublic | BindingFlags.Instance);
			if (ctlFieldInfo != null)
			{
				int width = (int)ctlFieldInfo.GetValue(Control);
				width += ((HexBox)Control).ScrollWidth;
				TypeDescriptor.GetProperties(Control.GetType())["Width"].SetValue(Control, width);
			}
		}	
	}
}
