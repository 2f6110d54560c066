using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataModel
{
    /// <summary>
    /// A message template for replies, forwards and new messages. TemplateType 0 is a template
    /// kept in the database (HtmlBody/TextBody), 1 an Outlook .oft file named by TemplateName,
    /// 2 the reply a reply-tracking rule sends.
    /// </summary>
    [Table("Templates")]
    public partial class Template
    {
        public enum TemplateTypes
        {
            Normal = 0,
            ReplyTracker = 2
        }

        [Key]
        public int TemplateID { get; set; }
        public string TemplateName { get; set; } = string.Empty;
        public int TemplateType { get; set; }
        public string Subject { get; set; } = string.Empty;
        public string HtmlBody { get; set; } = string.Empty;
        public string TextBody { get; set; } = string.Empty;
        public string SendAccount { get; set; } = string.Empty;
        public bool OmitOriginal { get; set; }
    }

    /// <summary>
    /// A file attached to every message made from a template.
    /// </summary>
    [Table("TmplAttachments")]
    public partial class TmplAttachment
    {
        [Key]
        public int TmplAttachmentID { get; set; }
        public int TemplateID { get; set; }
        public string FilePath { get; set; } = string.Empty;
    }
}
