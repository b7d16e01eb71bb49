// Stand-in for LumiSoft.Net's MIME classes, which no registry serves. Only the members the
// program calls are here; reading and writing the MIME text itself is handed to MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LumiSoft.Net.Mime
{
    /// <summary>
    /// Only four media types exist in this stub, while LumiSoft's MediaType_enum also names others
    /// such as Text_xml and Image_gif.
    /// </summary>
    public enum MediaType_enum { Text_plain, Text_html, Multipart_mixed, Application_octet_stream }

    public enum ContentDisposition_enum { Inline, Attachment }

    public enum ContentTransferEncoding_enum { QuotedPrintable, Base64 }

    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this("", emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress;
        }

        public string DisplayName { get; }
        public string EmailAddress { get; }
    }

    public class AddressList : List<MailboxAddress>
    {
        internal static AddressList From(MimeKit.InternetAddressList list)
        {
            if (list.Count == 0)
            {
                return null;
            }
            AddressList result = new AddressList();
            result.AddRange(list.Mailboxes.Select(m => new MailboxAddress(m.Name ?? "", m.Address)));
            return result;
        }

        internal void CopyTo(MimeKit.InternetAddressList list)
        {
            foreach (MailboxAddress address in this)
            {
                list.Add(new MimeKit.MailboxAddress(address.DisplayName, address.EmailAddress.Trim()));
            }
        }
    }

    public class MimeEntityCollection : List<MimeEntity>
    {
        /// <summary>
        /// Appends a new, empty child entity and returns it.
        /// </summary>
        public MimeEntity Add()
        {
            MimeEntity entity = new MimeEntity();
            Add(entity);
            return entity;
        }
    }

    public class MimeEntity
    {
        private string mediaType = "text/plain";
        private string charset = "utf-8";

        public AddressList From { get; set; }
        public AddressList To { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public ContentDisposition_enum ContentDisposition { get; set; }
        public ContentTransferEncoding_enum ContentTransferEncoding { get; set; }
        public string ContentDisposition_FileName { get; set; }
        public MimeEntityCollection ChildEntities { get; } = new MimeEntityCollection();

        /// <summary>
        /// The decoded body of this entity; DataEncoded holds it as it stood in a parsed file.
        /// </summary>
        public byte[] Data { get; private set; }
        public byte[] DataEncoded { get; private set; }

        /// <summary>
        /// Sets the media type: Text_plain is text/plain, Application_octet_stream is
        /// application/octet-stream.
        /// </summary>
        public MediaType_enum ContentType
        {
            // This property can only be set in this stub, while LumiSoft's MimeEntity.ContentType
            // can be read as well.
            set
            {
                string name = value.ToString().ToLowerInvariant();
                int split = name.IndexOf('_');
                mediaType = name.Substring(0, split) + "/" + name.Substring(split + 1).Replace('_', '-');
            }
        }

        public string DataText
        {
            get { return Data == null ? null : Encoding.GetEncoding(charset).GetString(Data); }
            set
            {
                Data = Encoding.UTF8.GetBytes(value);
                charset = "utf-8";
            }
        }

        public void DataFromFile(string fileName)
        {
            Data = File.ReadAllBytes(fileName);
        }

        internal bool IsMultipart => mediaType.StartsWith("multipart/");

        internal bool IsBody(string type) => mediaType == type && ContentDisposition != ContentDisposition_enum.Attachment;

        internal IEnumerable<MimeEntity> Flatten()
        {
            return new[] { this }.Concat(ChildEntities.SelectMany(child => child.Flatten()));
        }

        internal MimeKit.MimeEntity ToMimeKit()
        {
            string[] type = mediaType.Split('/');
            if (IsMultipart)
            {
                MimeKit.Multipart multipart = new MimeKit.Multipart(type[1]);
                foreach (MimeEntity child in ChildEntities)
                {
                    multipart.Add(child.ToMimeKit());
                }
                return multipart;
            }
            MimeKit.MimePart part = new MimeKit.MimePart(type[0], type[1]);
            if (type[0] == "text")
            {
                part.ContentType.Charset = charset;
            }
            part.Content = new MimeKit.MimeContent(new MemoryStream(Data ?? new byte[0]));
            part.ContentTransferEncoding = ContentTransferEncoding == ContentTransferEncoding_enum.Base64
                ? MimeKit.ContentEncoding.Base64 : MimeKit.ContentEncoding.QuotedPrintable;
            part.ContentDisposition = new MimeKit.ContentDisposition(ContentDisposition == ContentDisposition_enum.Attachment
                ? MimeKit.ContentDisposition.Attachment : MimeKit.ContentDisposition.Inline);
            part.FileName = ContentDisposition_FileName;
            return part;
        }

        internal static MimeEntity FromMimeKit(MimeKit.MimeEntity source)
        {
            MimeEntity entity = new MimeEntity { mediaType = source.ContentType.MimeType.ToLowerInvariant() };
            entity.charset = source.ContentType.Charset ?? "utf-8";
            if (source.ContentDisposition != null && source.ContentDisposition.IsAttachment)
            {
                entity.ContentDisposition = ContentDisposition_enum.Attachment;
            }
            if (source is MimeKit.Multipart multipart)
            {
                entity.ChildEntities.AddRange(multipart.Select(FromMimeKit));
            }
            else if (source is MimeKit.MimePart part && part.Content != null)
            {
                entity.ContentDisposition_FileName = part.FileName;
                entity.ContentTransferEncoding = part.ContentTransferEncoding == MimeKit.ContentEncoding.Base64
                    ? ContentTransferEncoding_enum.Base64 : ContentTransferEncoding_enum.QuotedPrintable;
                using (MemoryStream decoded = new MemoryStream())
                using (MemoryStream encoded = new MemoryStream())
                {
                    part.Content.DecodeTo(decoded);
                    part.Content.Stream.Position = 0;
                    part.Content.Stream.CopyTo(encoded);
                    entity.Data = decoded.ToArray();
                    entity.DataEncoded = encoded.ToArray();
                }
            }
            return entity;
        }
    }

    public class Mime
    {
        public MimeEntity MainEntity { get; private set; } = new MimeEntity();

        /// <summary>
        /// Every entity of the message, the main one first, then its children depth first.
        /// </summary>
        public MimeEntity[] MimeEntities => MainEntity.Flatten().ToArray();

        public MimeEntity[] Attachments => MainEntity.Flatten()
            .Where(e => !e.IsMultipart && (e.ContentDisposition == ContentDisposition_enum.Attachment || e.ContentDisposition_FileName != null)).ToArray();

        public string BodyText => MainEntity.Flatten().FirstOrDefault(e => e.IsBody("text/plain"))?.DataText;

        public string BodyHtml => MainEntity.Flatten().FirstOrDefault(e => e.IsBody("text/html"))?.DataText;

        public static Mime Parse(string fileName)
        {
            MimeKit.MimeMessage message = MimeKit.MimeMessage.Load(fileName);
            MimeEntity main = MimeEntity.FromMimeKit(message.Body);
            main.From = AddressList.From(message.From);
            main.To = AddressList.From(message.To);
            main.Cc = AddressList.From(message.Cc);
            main.Bcc = AddressList.From(message.Bcc);
            main.Subject = message.Subject;
            main.Date = message.Date.DateTime;
            return new Mime { MainEntity = main };
        }

        public void ToFile(string fileName)
        {
            MimeKit.MimeMessage message = new MimeKit.MimeMessage();
            MainEntity.From?.CopyTo(message.From);
            MainEntity.To?.CopyTo(message.To);
            MainEntity.Cc?.CopyTo(message.Cc);
            MainEntity.Bcc?.CopyTo(message.Bcc);
            message.Subject = MainEntity.Subject ?? "";
            if (MainEntity.Date != default(DateTime))
            {
                message.Date = MainEntity.Date;
            }
            message.Body = MainEntity.ToMimeKit();
            message.WriteTo(fileName);
        }
    }
}
