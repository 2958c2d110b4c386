// Stand-in for the ERP host's configuration tree (Mirivio.Config): one in-memory tree per session.
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivio.Business;

namespace Mirivio.Config
{
    public enum CfgNodeType { Folder, File }

    public enum AttributeType { String }

    public class CfgManager
    {
        public CfgManager(Session session) => Root = session.ConfigRoot;

        public CfgNode Root { get; }
    }

    public class CfgNode : ISessionable
    {
        readonly List<CfgNode> nodes = new List<CfgNode>();
        readonly List<CfgAttribute> attributes = new List<CfgAttribute>();

        internal CfgNode(Session session, string name, CfgNodeType type)
        {
            Session = session;
            Name = name;
            Type = type;
        }

        public Session Session { get; }
        public string Name { get; }
        public CfgNodeType Type { get; }

        public CfgNode FindSubNode(string name, bool mustExist) =>
            nodes.FirstOrDefault(n => n.Name == name) ?? (mustExist ? throw new KeyNotFoundException(name) : null);

        public CfgNode AddNode(string name, CfgNodeType type)
        {
            var node = new CfgNode(Session, name, type);
            nodes.Add(node);
            return node;
        }

        public CfgAttribute FindAttribute(string name, bool mustExist) =>
            attributes.FirstOrDefault(a => a.Name == name) ?? (mustExist ? throw new KeyNotFoundException(name) : null);

        public CfgAttribute AddAttribute(string name, AttributeType type, object value)
        {
            var attribute = new CfgAttribute(name, type) { Value = value };
            attributes.Add(attribute);
            return attribute;
        }
    }

    public class CfgAttribute
    {
        internal CfgAttribute(string name, AttributeType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public AttributeType Type { get; }
        public object Value { get; set; }
    }
}
