/*
 * Declares a three-member enumeration nested in the DlgRuleProperties2 partial class, giving the
 * class a fixed set of named extract choices.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Web;
using System.Security;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using Organizer;
using RestoreState;
using FormHeader;
using HtmlEditorControl;
using DevComponents.DotNetBar.SuperGrid;
using Application = Microsoft.Office.Interop.Outlook.Application;
using DataError = System.Windows.Forms.DataGridViewDataErrorEventArgs;
using Exception = System.Exception;
using View = Microsoft.Office.Interop.Outlook.View;
using DevComponents.DotNetBar.Controls;
using AutoMate.RuleProcessors;
using DragAndDropListView;
using Xceed.Zip;
using Xceed.FileSystem;

namespace AutoMate
{
    partial class DlgRuleProperties2
    {
        /// <summary>
        /// Being nested, it is named DlgRuleProperties2.ExtractType from outside the class. Its
        /// members have no explicit numbers, so they take 0, 1 and 2 in the order written.
        /// </summary>
        public enum ExtractType
        {
            /// <summary>
            /// This is value 0, so an unassigned field or a fresh array element of this type holds
            /// it.
            /// </summary>
            rpExtractNone,
            rpSmartExtract,
            /// <summary>
            /// Reordering or inserting members changes their numbers, which matters wherever the
            /// values are stored or compared as integers.
            /// </summary>
            rpFavoritesExtract
        }
    }
}
