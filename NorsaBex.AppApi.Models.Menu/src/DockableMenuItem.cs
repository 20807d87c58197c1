/*
 * Holds one menu entry's data as a serializable object with public fields: name and display text,
 * an assembly path and class name, small, large and tooltip images, tooltip and long description
 * text, and an enabled flag.
 */
using NorsaBex.AppApi.Models.Menu;
using Autodesk.Revit.UI;
using System;
using System.Drawing;

namespace NorsaBex.AppApi.Models.Menu
{
    [Serializable]
    public class DockableMenuItem
    {
        public string Name;
        public string Text;
        public string AssemblyPath;
        public string ClassName;
        public Bitmap SmallImage;
        public Bitmap LargeImage;
        /// <summary>
        /// Defaults to true, so each constructor yields an enabled item unless the field is changed
        /// afterward.
        /// </summary>
        public bool Enabled = true;
        public string ToolTip;
        public string LongDescription;
        public Bitmap ToolTipImage;
        /// <summary>
        /// Leaves every field except Enabled at null.
        /// </summary>
        public DockableMenuItem()
        {
        }

        public DockableMenuItem(string name, string text, string assemblyPath, string className)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
        }

        /// <summary>
        /// Matches the four-argument constructor but also sets LargeImage; SmallImage and the
        /// tooltip fields stay null.
        /// </summary>
        public DockableMenuItem(string name, string text, string assemblyPath, string className, Bitmap largeImage)
        {
            Name = name;
            Text = text;
            AssemblyPath = assemblyPath;
            ClassName = className;
            LargeImage = largeImage;
        }

    }
}
