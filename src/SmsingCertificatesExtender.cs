/*
 * Keeps two extra SMS settings, a selected certificate attachment name and a service id, as
 * attributes of a file node under a config folder. It also manages certificate files attached to
 * the SMS settings config node. The instance members depend on Session being set first, since the
 * node, the attachments and the config all come from it. Uploads go through the view's New action
 * to AddCertificateAttachment, which rejects duplicate names and non-certificates and stores the
 * bytes encrypted. MultiinfoCertificate later finds the chosen attachment by its stored name, and
 * the web service sender decrypts it.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Mirivio.Business;
using Mirivio.Business.Db;
using Mirivio.Business.LookupInfo;
using Mirivio.Config;
using Mirivio.Core;
using Mirivio.Types;
using Mirivio.Smsing.Helpers;

namespace Mirivio.Smsing
{
    public class SmsingCertificatesExtender
    {
        const string ConfigRootName = "Mirivio.Smsing";
        const string ConfigNodeName = "Opcje dodatkowe smsingu";
        CfgNode _node;

        object GetListAttachmentCertificates()
        {
            // The combo box lists the attachments of the settings node by their Name.
            EnumerableItem item = new EnumerableItem("Załączniki", AttachmentCertificatesView(),
                new PathPropertyInfo[] { new PathPropertyInfo(typeof(Attachment), "Name") });
            item.ComboBox = true;
            return item;
        }
        Attachment GetCertificateAttachment(string name)
        {
            // Returns the first attachment of the node whose Name equals name exactly, or null if
            // there is none.
            return Session.GetBusiness().Attachments.WgParent[Node, AttachmentType.Normal].FirstOrDefault(x => x.Name == name);
        }
        public View AttachmentCertificatesView()
        {
            return Session.GetBusiness().Attachments.WgParent[Node, AttachmentType.Normal].CreateView();
        }

        public ViewInfo CertificateList
        {
            get
            {
                var vi = new ViewInfo();
                vi.NewRows = new NewRowAttribute[]
                   {
                     new NewRowAttribute(typeof(Attachment))
                   };

                 
                // The data source is left unset while the settings node is missing.
                vi.CreateView += delegate(object sender, CreateViewEventArgs args)
                {
                    if (Node != null)
                        args.DataSource = AttachmentCertificatesView();
                };
         

                vi.Action += delegate(object sender, ActionEventArgs args)
                {
                    switch (args.Action)
                    {
                        case ActionEventArgs.Actions.New:
                        {
                            // New works on a cloned context and hands the UI a query for a file as
                            // a NamedStream; the chosen file is passed to
                            // AddCertificateAttachment.
                            var copy = args.Context.Clone(args.Context.Session);
                            var info = QueryContextInformation.Create<NamedStream>(ns => AddCertificateAttachment(ns));
                            info.Context = copy;
                            args.FocusedData = info;
                            break;
                        }
                    }
                };
                return vi;
            }
        }

        object AddCertificateAttachment(NamedStream value)
        {
            if (value == null)
                throw new ArgumentNullException();

            byte[] data = value.GetData();
            string path = value.FileName;

            if (Node == null)
                throw new InvalidOperationException();

            // Names are compared on the file name without its directory, the same name
            // CreateNewCertificateAttachment gives the row, so a second upload of a file with that
            // name throws.
            AttachmentRow existingAttachment = BusinessModule.GetInstance(Node).Attachments.WgParent[Node, AttachmentType.Normal, Path.GetFileName(path)];
            if (existingAttachment != null)
                throw new Business.Db.NewFileNameParams.FileExistsException(data, Node, path);

            // The row is created in a transaction that CommitUI commits; an exception from
            // CreateNewCertificateAttachment skips the commit.
            using (ITransaction t = Session.Logout(true))
            {
                CreateNewCertificateAttachment(data, path);

                t.CommitUI();
            }
            return null;

        }

        void CreateNewCertificateAttachment(byte[] data, string fileName)
        {

            X509Certificate2 x509 = null;
            try
            {
                 // Any parse failure is swallowed and turned into the ArgumentException below, so
                 // only data that X509Certificate2 can load is stored.
                 x509 = new X509Certificate2(data);
            }
            catch (Exception )
            {
            }
            
            if (x509 == null)
                throw new ArgumentException("Wybrany plik nie jest prawidłowym certyfikatem wspieranym przez Smsing");
        
            if (data == null)
                throw new ArgumentNullException("data");

            if (Node == null)
                throw new ArgumentNullException("Node");

            string filename = Path.GetFileName(fileName);

            // Stwórz wiersz
            Attachment ar = new Attachment(Node, AttachmentType.Normal);

            ar.Name = filename;
            // na netcie admin nie ma dostępu do załączników
            if (Session.Login.IsWebUser)
                ar.VisibleInNet = true;

            // Dodaj pusty załącznik
            Session.GetBusiness().Attachments.AddRow(ar);
            // The stored content is encrypted with CryptographyHelper, and the web service sender
            // decrypts it with DecryptData before use.
            using (var stream = new MemoryStream(CryptographyHelper.EncryptData(data)))
            {
                ar.LoadFromStream(stream);
            }
        }

        [Context]
        public Session Session { get; set; }

        public bool IsVisible
        {
            get
            {
                return IsVisibleMultiinfo;
            }
        }

        CfgNode Node
        {
            get
            {
                // The node is cached after the first read, so later changes to the SMS settings
                // node are not seen by this instance.
                if (_node == null)
                    _node = Session.GetCore().Config.SmsSettings.Node;

                return _node;
            }
        }

        Attachment GetSelectedCertificate(string configName)
        {
            // The config holds only the attachment name; an empty or missing value gives null,
            // which the web service sender's constructor turns into an exception.
            string certificate = GetValue<string>(configName, "");
            if (String.IsNullOrEmpty(certificate))
                return null;

            return GetCertificateAttachment(certificate);
        }

        void SetValue<T>(string name, T value, AttributeType type)
        {
            SetValue<T>(Session, name, value, type);
        }

        T GetValue<T>(string name, T def)
        {
            return GetValue<T>(Session, name, def);
        }

        static void SetValue<T>(Session session, string name, T value, AttributeType type)
        {
            using (ITransaction trans = session.Logout(true))
            {
                var mgr = new CfgManager(session);
                // The folder and file nodes are found or created, so the first SetValue builds the
                // whole path. The attribute type is used only when the attribute is new.
                var root = mgr.Root.FindSubNode(ConfigRootName, false) ?? mgr.Root.AddNode(ConfigRootName, CfgNodeType.Folder);
                var node = root.FindSubNode(ConfigNodeName, false) ?? root.AddNode(ConfigNodeName, CfgNodeType.File);
                var attribute = node.FindAttribute(name, false);
                if (attribute == null)
                    node.AddAttribute(name, type, value);
                else
                    attribute.Value = value;

                trans.CommitUI();
            }
        }
        /// <summary>
        /// Returns def when the folder, the node, the attribute or its value is missing; a stored
        /// value of another type makes the cast throw InvalidCastException.
        /// </summary>
        public static T GetValue<T>(Session session, string name, T def)
        {
            CfgManager mgr = new CfgManager(session);
            CfgNode cfgNode = mgr.Root.FindSubNode(ConfigRootName, false);
            if (cfgNode == null)
                return def;

            CfgNode node = cfgNode.FindSubNode(ConfigNodeName, false);
            if (node == null)
                return def;

            CfgAttribute attribute = node.FindAttribute(name, false);
            if (attribute == null)
                return def;

            if (attribute.Value == null)
                return def;

            return (T)attribute.Value;
        }

        public Attachment MultiinfoCertificate
        {
            get { return  GetSelectedCertificate("MultiinfoCertificate"); }
            set { this.SetValue("MultiinfoCertificate", value.Name, AttributeType.String); }
        }

        public bool IsVisibleMultiinfo
        {
            get
            {
                // This is an exact, case-sensitive match on the default service name.
                return Session.GetCore().Config.SmsSettings.DefaultSmsServiceName == "MultiInfo";
            }
        }

        public object GetListMultiinfoCertificate()
        {
            return GetListAttachmentCertificates();
        }

        public string MultiinfoServiceId
        {
            get { return this.GetValue<string>("MultiinfoServiceId", "");}
            set { this.SetValue("MultiinfoServiceId", value, AttributeType.String); }
        }

    }
}
