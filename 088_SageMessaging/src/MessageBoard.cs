/*
 * Routes a message, given as a message-type descriptor in Xml, first to every universal target and
 * then to the running targets and routing-catalog targets for its message id. Each target's answer
 * or failure becomes one response, so a failing target does not stop the rest. PostMessage runs
 * the same send on a pool thread, which is why the cache of created targets is locked. The
 * IRoutingCatalogPersist members set FileName first and then create, load or save the catalog. A
 * loaded catalog's folder becomes the base for relative assembly locations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

namespace Sage.Messaging
{
    /// <summary>
    /// Delivers messages to the targets its routing catalog names for them, to the running targets
    /// of its target cache and to its universal targets, and gathers their answers as a
    /// <see cref="MessageResponseCollection"/>. Also persists its own catalog. Used in this process,
    /// or published over .NET Remoting as an <see cref="IMessageChannel"/> (see <see cref="IRemoteObject"/>).
    /// </summary>
    [ComVisible(false)]
    public class MessageBoard : MarshalByRefObject, IMessageBoard, IMessageChannel, IRemoteObject, IRoutingCatalogPersist
    {
        private RoutingCatalog _catalog = new RoutingCatalog();
        private readonly Dictionary<string, object> _cachedTargets = new Dictionary<string, object>();
        private readonly TargetCache _targetCache = new TargetCache();
        private readonly ServerInfo _remoteServerInfo = new ServerInfo();

        public IRoutingCatalog RoutingCatalog
        {
            get { return _catalog; }
            // Copies the given catalog through its Xml and keeps the current BaseFolder, so
            // relative Locations still resolve against the same folder. Unlike Load, it leaves
            // cached target instances in place.
            set { _catalog = new RoutingCatalog(value.Xml) { BaseFolder = _catalog.BaseFolder }; }
        }

        public IRoutingCatalogPersist RoutingCatalogPersist => this;

        public ITargetCache TargetCache => _targetCache;

        public IRemoteServerInfo RemoteServerInfo => _remoteServerInfo;

        public MarshalByRefObject MarshalByRefObject => this;

        // A published board lives as long as its host.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Sends the message to each of its targets in turn and returns the responses' Xml.
        /// </summary>
        public string SendMessage(string xmlMsgTypeDescriptor, object argument)
        {
            var descriptor = new MessageTypeDescriptor { Xml = xmlMsgTypeDescriptor };
            var responses = new MessageResponseCollection();
            // Only running and catalog targets set this, so universal targets alone do not count
            // as reaching the message.
            bool reached = false;
            foreach (var universal in _targetCache.UniversalTargets())
            {
                Deliver(universal, universal.GetType().FullName, xmlMsgTypeDescriptor, argument, responses);
            }
            foreach (var running in _targetCache.RunningTargets(descriptor.MessageId))
            {
                reached = true;
                Deliver(running, running.GetType().FullName, xmlMsgTypeDescriptor, argument, responses);
            }
            foreach (var target in _catalog.TargetsOf(descriptor.MessageId))
            {
                reached = true;
                string targetId = target.GetAttribute("TargetId");
                object instance;
                try
                {
                    instance = GetTarget(target);
                }
                catch (Exception e)
                {
                    // A target that cannot be loaded or constructed becomes an error response with
                    // code 1, and the loop moves on to the next target.
                    responses.Add(new ErrorResponse(targetId, 1, Unwrap(e).Message));
                    continue;
                }
                Deliver(instance, targetId, xmlMsgTypeDescriptor, argument, responses);
            }

            if (!reached && descriptor.MustHaveTarget)
            {
                // For example, if a message has no running target and no catalog entry, and its
                // descriptor sets MustHaveTarget, the result is one error with an empty TargetId.
                responses.Add(new ErrorResponse(string.Empty, 1, "No target receives the message " + descriptor.MessageId + "."));
            }
            return responses.Xml;
        }

        /// <summary>
        /// Sends the message on a pool thread and hands the responses to the sink.
        /// </summary>
        public void PostMessage(string xmlMsgTypeDescriptor, object argument, IPostMessageReturn msgResponseSink)
        {
            // The call returns at once. A send that throws, such as on malformed descriptor Xml,
            // is turned into a single error response, so the sink always gets response Xml. With a
            // null sink the message is still delivered and the result is dropped.
            ThreadPool.QueueUserWorkItem(state =>
            {
                string result;
                try
                {
                    result = SendMessage(xmlMsgTypeDescriptor, argument);
                }
                catch (Exception e)
                {
                    var errors = new MessageResponseCollection();
                    errors.Add(new ErrorResponse(string.Empty, 1, e.Message));
                    result = errors.Xml;
                }

                if (msgResponseSink != null)
                {
                    try
                    {
                        msgResponseSink.MessageResponse = result;
                    }
                    catch (MessagingBaseException)
                    {
                        // The sink holds the responses; an error it raises on them is its own to report.
                    }
                }
            });
        }

        /// <summary>
        /// Hands the message to one target and adds its answer, or its failure, to the responses.
        /// </summary>
        private static void Deliver(object instance, string targetId, string xmlMsgTypeDescriptor, object argument, MessageResponseCollection responses)
        {
            try
            {
                string answer = string.Empty;
                // The returning interface is checked first, so a target that implements both gets
                // that overload; a plain target answers with an empty string.
                if (instance is IMessageTargetWithReturn withReturn)
                {
                    answer = withReturn.ReceiveMessage(xmlMsgTypeDescriptor, argument);
                }
                else if (instance is IMessageTarget plain)
                {
                    plain.ReceiveMessage(xmlMsgTypeDescriptor, argument);
                }
                else
                {
                    throw new MessageTargetInvokeException(instance.GetType().FullName + " is no message target.");
                }
                responses.Add(new SuccessResponse(targetId, answer));
            }
            catch (Exception e)
            {
                responses.Add(new ErrorResponse(targetId, 1, Unwrap(e).Message));
            }
        }

        private static Exception Unwrap(Exception e)
        {
            // Constructors run through reflection wrap their exceptions in
            // TargetInvocationException. One level is removed so the response carries the target's
            // own message.
            return e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
        }

        private object GetTarget(XmlElement target)
        {
            // Instances are cached per pair of TargetId and type name, joined with '|'. The lock
            // covers only the lookup and the store, not the loading and construction between them.
            string key = target.GetAttribute("TargetId") + "|" + target.GetAttribute("QualifiedTypeName");
            object instance;
            lock (_cachedTargets)
            {
                if (_cachedTargets.TryGetValue(key, out instance))
                {
                    return instance;
                }
            }

            Type type;
            string location = target.GetAttribute("Location");
            if (!string.IsNullOrEmpty(location))
            {
                if (!Path.IsPathRooted(location) && _catalog.BaseFolder != null)
                {
                    // A relative Location is resolved against the catalog's BaseFolder, which Load
                    // sets to the catalog file's folder.
                    location = Path.Combine(_catalog.BaseFolder, location);
                }
                type = Assembly.LoadFrom(location).GetType(target.GetAttribute("QualifiedTypeName"), true);
            }
            else
            {
                string assembly = target.GetAttribute("Assembly");
                // Builds an assembly-qualified name: type "Ns.T" with Assembly "Lib" gives "Ns.T,
                // Lib". Both branches throw when the type is not found.
                type = Type.GetType(target.GetAttribute("QualifiedTypeName") + (string.IsNullOrEmpty(assembly) ? string.Empty : ", " + assembly), true);
            }
            // Needs a public parameterless constructor.
            instance = Activator.CreateInstance(type);

            // Only a CacheTarget value of "true", in any case, keeps the instance; otherwise each
            // send builds a new one.
            if (string.Equals(target.GetAttribute("CacheTarget"), "true", StringComparison.OrdinalIgnoreCase))
            {
                lock (_cachedTargets)
                {
                    _cachedTargets[key] = instance;
                }
            }
            return instance;
        }

        #region IRoutingCatalogPersist

        public string FileName { get; set; }

        public void Create()
        {
            // Replaces the catalog in memory with a new one that keeps the BaseFolder; nothing is
            // written until Save.
            _catalog = new RoutingCatalog { BaseFolder = _catalog.BaseFolder };
        }

        public void Load()
        {
            var catalog = new RoutingCatalog(File.ReadAllText(FileName));
            catalog.BaseFolder = Path.GetDirectoryName(Path.GetFullPath(FileName));
            // The catalog is swapped only after the new one has been built from the file, so a
            // Load that fails keeps the old one. Cached instances are dropped so that targets are
            // built again from the new entries.
            _catalog = catalog;
            lock (_cachedTargets)
            {
                _cachedTargets.Clear();
            }
        }

        public void Save()
        {
            File.WriteAllText(FileName, _catalog.Xml);
        }

        public void CreateFile(string fileName)
        {
            FileName = fileName;
            Create();
            // Writes the newly created catalog at once, creating or overwriting the file.
            Save();
        }

        public void LoadFrom(string fileName)
        {
            FileName = fileName;
            Load();
        }

        public void SaveTo(string fileName)
        {
            FileName = fileName;
            Save();
        }

        #endregion

        private sealed class ServerInfo : MarshalByRefObject, IRemoteServerInfo
        {
            /// <summary>
            /// Defaults to this machine's name and can be set to another.
            /// </summary>
            public string ServerName { get; set; } = Environment.MachineName;

            public override object InitializeLifetimeService()
            {
                return null;
            }
        }
    }
}
