// Stand-in for the ERP host's business layer (Mirivio.Business): an in-memory session with its
// config tree, settings and attachments, and the view and action plumbing of the settings form.
// Only the types and members that the plug-in calls; the host-side calls are plain public methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mirivio.Config;
using Mirivio.Core;

namespace Mirivio.Business
{
    public interface ISessionable
    {
        Session Session { get; }
    }

    public interface ITransaction : IDisposable
    {
        void CommitUI();
    }

    public class Session : ISessionable
    {
        internal readonly CfgNode ConfigRoot;
        internal readonly SmsSettings SmsSettings;
        internal readonly List<Attachment> Attachments = new List<Attachment>();

        public Session()
        {
            ConfigRoot = new CfgNode(this, "", CfgNodeType.Folder);
            SmsSettings = new SmsSettings(new CfgNode(this, "SmsSettings", CfgNodeType.File));
        }

        Session ISessionable.Session => this;

        public Login Login { get; } = new Login();

        public CoreModule GetCore() => CoreModule.GetInstance(this);

        public BusinessModule GetBusiness() => BusinessModule.GetInstance(this);

        public ITransaction Logout(bool editMode) => new Transaction();

        class Transaction : ITransaction
        {
            public void CommitUI() { }
            public void Dispose() { }
        }
    }

    public class Login
    {
        public bool IsWebUser { get; set; }
    }

    public class Log
    {
        public void WriteLine(string text) => Console.WriteLine(text);
    }

    public enum AttachmentType { Normal }

    public abstract class AttachmentRow
    {
    }

    public class Attachment : AttachmentRow
    {
        byte[] data = new byte[0];

        public Attachment(CfgNode parent, AttachmentType type)
        {
            Parent = parent;
            Type = type;
        }

        public CfgNode Parent { get; }
        public AttachmentType Type { get; }
        public string Name { get; set; }
        public bool VisibleInNet { get; set; }

        public void LoadFromStream(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            data = copy.ToArray();
        }

        public Stream SaveToStream() => new MemoryStream(data, false);
    }

    public class BusinessModule
    {
        BusinessModule(Session session) => Attachments = new AttachmentTable(session);

        public static BusinessModule GetInstance(ISessionable sessionable) => new BusinessModule(sessionable.Session);

        public AttachmentTable Attachments { get; }
    }

    public class AttachmentTable
    {
        readonly Session session;

        internal AttachmentTable(Session session) => this.session = session;

        public ParentIndex WgParent => new ParentIndex(session);

        public void AddRow(Attachment row) => session.Attachments.Add(row);

        public class ParentIndex
        {
            readonly Session session;

            internal ParentIndex(Session session) => this.session = session;

            public Rows this[CfgNode parent, AttachmentType type] =>
                new Rows(session.Attachments.Where(a => a.Parent == parent && a.Type == type).ToList());

            public AttachmentRow this[CfgNode parent, AttachmentType type, string name] =>
                this[parent, type].FirstOrDefault(a => a.Name == name);
        }

        public class Rows : IEnumerable<Attachment>
        {
            readonly List<Attachment> rows;

            internal Rows(List<Attachment> rows) => this.rows = rows;

            public View CreateView() => new View(rows);

            public IEnumerator<Attachment> GetEnumerator() => rows.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    public class View : IEnumerable
    {
        readonly IEnumerable rows;

        public View(IEnumerable rows) => this.rows = rows;

        public IEnumerator GetEnumerator() => rows.GetEnumerator();
    }

    public class ViewInfo
    {
        public NewRowAttribute[] NewRows { get; set; }

        public event EventHandler<CreateViewEventArgs> CreateView;
        public event EventHandler<ActionEventArgs> Action;

        public void OnCreateView(CreateViewEventArgs args) => CreateView?.Invoke(this, args);

        public void OnAction(ActionEventArgs args) => Action?.Invoke(this, args);
    }

    public class CreateViewEventArgs : EventArgs
    {
        public object DataSource { get; set; }
    }

    public class ActionEventArgs : EventArgs
    {
        public enum Actions { New }

        public ActionEventArgs(Context context, Actions action)
        {
            Context = context;
            Action = action;
        }

        public Actions Action { get; }
        public Context Context { get; }
        public object FocusedData { get; set; }
    }

    public class Context
    {
        public Context(Session session) => Session = session;

        public Session Session { get; }

        public Context Clone(Session session) => new Context(session);
    }

    public class QueryContextInformation
    {
        readonly Func<object, object> answer;

        QueryContextInformation(Func<object, object> answer) => this.answer = answer;

        public static QueryContextInformation Create<T>(Func<T, object> answer) => new QueryContextInformation(value => answer((T)value));

        public Context Context { get; set; }

        public object Answer(object value) => answer(value);
    }

    public class NamedStream
    {
        readonly byte[] data;

        public NamedStream(string fileName, byte[] data)
        {
            FileName = fileName;
            this.data = data;
        }

        public string FileName { get; }

        public byte[] GetData() => data;
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NewRowAttribute : Attribute
    {
        public NewRowAttribute(Type type) => Type = type;

        public Type Type { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ContextAttribute : Attribute
    {
    }
}

namespace Mirivio.Business.Db
{
    public class NewFileNameParams
    {
        public class FileExistsException : Exception
        {
            public FileExistsException(byte[] data, CfgNode node, string fileName)
                : base($"Plik '{fileName}' już istnieje")
            {
            }
        }
    }
}

namespace Mirivio.Business.LookupInfo
{
    public class EnumerableItem
    {
        public EnumerableItem(string caption, View view, PathPropertyInfo[] properties)
        {
            Caption = caption;
            View = view;
            Properties = properties;
        }

        public string Caption { get; }
        public View View { get; }
        public PathPropertyInfo[] Properties { get; }
        public bool ComboBox { get; set; }
    }

    public class PathPropertyInfo
    {
        public PathPropertyInfo(Type type, string path)
        {
            Type = type;
            Path = path;
        }

        public Type Type { get; }
        public string Path { get; }
    }
}
