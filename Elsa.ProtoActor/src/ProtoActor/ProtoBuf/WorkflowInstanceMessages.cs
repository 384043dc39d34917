/*
 * Defines the protobuf messages for creating, running, creating-and-running and exporting or
 * importing the state of workflow instances, and a static holder that builds their shared file
 * descriptor from embedded descriptor bytes. Each message serializes through IBufferMessage:
 * WriteTo and MergeFrom(CodedInputStream) hand off to InternalWriteTo and InternalMergeFrom, and
 * CalculateSize must predict exactly the bytes InternalWriteTo emits. Each static Descriptor
 * property picks its entry from the holder by position, so the descriptor bytes, the messageTypes
 * array and those indexes must stay in the same order. Optional strings track presence with null,
 * nested messages are cloned deeply, and unrecognised fields are kept so a parse and re-serialize
 * round trip preserves them.
 */
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Elsa.ProtoActor.ProtoBuf;

/// <summary>
/// Reflection information for the workflow instance messages.
/// </summary>
public static class WorkflowInstanceMessagesReflection
{
    /// <summary>
    /// Assigned only in the static constructor. The runtime runs that constructor before the
    /// Descriptor getter first returns, so readers see a built descriptor or get the initializer's
    /// exception, never a half-built value.
    /// </summary>
    private static FileDescriptor descriptor;

    /// <summary>
    /// File descriptor for the workflow instance messages.
    /// </summary>
    public static FileDescriptor Descriptor => descriptor;

    /// <summary>
    /// Runs once, before the first use of Descriptor. Each message's static Descriptor indexes into
    /// the result, so a failure here surfaces as a type initializer exception on first reflection
    /// access.
    /// </summary>
    static WorkflowInstanceMessagesReflection()
    {
        // This is the serialized file descriptor that the schema and the reflection below are
        // built from. A hand edit that changes a field number, type or message order here without
        // matching the classes breaks parsing.
        var descriptorData = System.Convert.FromBase64String(string.Concat(
            "Ch9Xb3JrZmxvd0luc3RhbmNlLk1lc3NhZ2VzLnByb3RvEhhFbHNhLlByb3Rv",
            "QWN0b3IuUHJvdG9CdWYaG2dvb2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bxoe",
            "Z29vZ2xlL3Byb3RvYnVmL3dyYXBwZXJzLnByb3RvGgxTaGFyZWQucHJvdG8i",
            "hAMKIlByb3RvQ3JlYXRlV29ya2Zsb3dJbnN0YW5jZVJlcXVlc3QSWQoYV29y",
            "a2Zsb3dEZWZpbml0aW9uSGFuZGxlGAEgASgLMjcuRWxzYS5Qcm90b0FjdG9y",
            "LlByb3RvQnVmLlByb3RvV29ya2Zsb3dEZWZpbml0aW9uSGFuZGxlEhoKEldv",
            "cmtmbG93SW5zdGFuY2VJZBgCIAEoCRIaCg1Db3JyZWxhdGlvbklkGAMgASgJ",
            "SACIAQESFQoIUGFyZW50SWQYBCABKAlIAYgBARI4CgVpbnB1dBgFIAEoCzIk",
            "LkVsc2EuUHJvdG9BY3Rvci5Qcm90b0J1Zi5Qcm90b0lucHV0SAKIAQESQgoK",
            "cHJvcGVydGllcxgGIAEoCzIpLkVsc2EuUHJvdG9BY3Rvci5Qcm90b0J1Zi5Q",
            "cm90b1Byb3BlcnRpZXNIA4gBAUIQCg5fQ29ycmVsYXRpb25JZEILCglfUGFy",
            "ZW50SWRCCAoGX2lucHV0Qg0KC19wcm9wZXJ0aWVzIiUKI1Byb3RvQ3JlYXRl",
            "V29ya2Zsb3dJbnN0YW5jZVJlc3BvbnNlIvUCCh9Qcm90b1J1bldvcmtmbG93",
            "SW5zdGFuY2VSZXF1ZXN0EhcKCkJvb2ttYXJrSWQYASABKAlIAIgBARJKCg5B",
            "Y3Rpdml0eUhhbmRsZRgCIAEoCzItLkVsc2EuUHJvdG9BY3Rvci5Qcm90b0J1",
            "Zi5Qcm90b0FjdGl2aXR5SGFuZGxlSAGIAQESOAoFaW5wdXQYAyABKAsyJC5F",
            "bHNhLlByb3RvQWN0b3IuUHJvdG9CdWYuUHJvdG9JbnB1dEgCiAEBEkIKCnBy",
            "b3BlcnRpZXMYBCABKAsyKS5FbHNhLlByb3RvQWN0b3IuUHJvdG9CdWYuUHJv",
            "dG9Qcm9wZXJ0aWVzSAOIAQESHgoRVHJpZ2dlckFjdGl2aXR5SWQYBSABKAlI",
            "BIgBAUINCgtfQm9va21hcmtJZEIRCg9fQWN0aXZpdHlIYW5kbGVCCAoGX2lu",
            "cHV0Qg0KC19wcm9wZXJ0aWVzQhQKEl9UcmlnZ2VyQWN0aXZpdHlJZCLqAQog",
            "UHJvdG9SdW5Xb3JrZmxvd0luc3RhbmNlUmVzcG9uc2USPQoGU3RhdHVzGAEg",
            "ASgOMi0uRWxzYS5Qcm90b0FjdG9yLlByb3RvQnVmLlByb3RvV29ya2Zsb3dT",
            "dGF0dXMSQwoJU3ViU3RhdHVzGAIgASgOMjAuRWxzYS5Qcm90b0FjdG9yLlBy",
            "b3RvQnVmLlByb3RvV29ya2Zsb3dTdWJTdGF0dXMSQgoJSW5jaWRlbnRzGAMg",
            "AygLMi8uRWxzYS5Qcm90b0FjdG9yLlByb3RvQnVmLlByb3RvQWN0aXZpdHlJ",
            "bmNpZGVudCKfBAooUHJvdG9DcmVhdGVBbmRSdW5Xb3JrZmxvd0luc3RhbmNl",
            "UmVxdWVzdBJZChhXb3JrZmxvd0RlZmluaXRpb25IYW5kbGUYASABKAsyNy5F",
            "bHNhLlByb3RvQWN0b3IuUHJvdG9CdWYuUHJvdG9Xb3JrZmxvd0RlZmluaXRp",
            "b25IYW5kbGUSGgoSV29ya2Zsb3dJbnN0YW5jZUlkGAIgASgJEhoKDUNvcnJl",
            "bGF0aW9uSWQYAyABKAlIAIgBARIVCghQYXJlbnRJZBgEIAEoCUgBiAEBEjgK",
            "BWlucHV0GAUgASgLMiQuRWxzYS5Qcm90b0FjdG9yLlByb3RvQnVmLlByb3Rv",
            "SW5wdXRIAogBARJCCgpwcm9wZXJ0aWVzGAYgASgLMikuRWxzYS5Qcm90b0Fj",
            "dG9yLlByb3RvQnVmLlByb3RvUHJvcGVydGllc0gDiAEBEkoKDkFjdGl2aXR5",
            "SGFuZGxlGAcgASgLMi0uRWxzYS5Qcm90b0FjdG9yLlByb3RvQnVmLlByb3Rv",
            "QWN0aXZpdHlIYW5kbGVIBIgBARIeChFUcmlnZ2VyQWN0aXZpdHlJZBgIIAEo",
            "CUgFiAEBQhAKDl9Db3JyZWxhdGlvbklkQgsKCV9QYXJlbnRJZEIICgZfaW5w",
            "dXRCDQoLX3Byb3BlcnRpZXNCEQoPX0FjdGl2aXR5SGFuZGxlQhQKEl9Ucmln",
            "Z2VyQWN0aXZpdHlJZCJoCiBQcm90b0V4cG9ydFdvcmtmbG93U3RhdGVSZXNw",
            "b25zZRJEChdTZXJpYWxpemVkV29ya2Zsb3dTdGF0ZRgBIAEoCzIjLkVsc2Eu",
            "UHJvdG9BY3Rvci5Qcm90b0J1Zi5Qcm90b0pzb24iZwofUHJvdG9JbXBvcnRX",
            "b3JrZmxvd1N0YXRlUmVxdWVzdBJEChdTZXJpYWxpemVkV29ya2Zsb3dTdGF0",
            "ZRgBIAEoCzIjLkVsc2EuUHJvdG9BY3Rvci5Qcm90b0J1Zi5Qcm90b0pzb25C",
            "G6oCGEVsc2EuUHJvdG9BY3Rvci5Qcm90b0J1ZmIGcHJvdG8z"));

        // These must be the files the descriptor data imports. FromGeneratedCode resolves
        // cross-file message types, such as the handle, input and properties, through this list.
        var dependencies = new[]
        {
            Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor,
            Google.Protobuf.WellKnownTypes.WrappersReflection.Descriptor,
            SharedReflection.Descriptor
        };

        // The order of this array must follow the message order in the descriptor data, because
        // entries are paired by index. The Descriptor properties depend on it too: MessageTypes[0]
        // is the create request and MessageTypes[1] is the response. Property names must match the
        // C# members exactly.
        var messageTypes = new[]
        {
            new GeneratedClrTypeInfo(typeof(ProtoCreateWorkflowInstanceRequest), ProtoCreateWorkflowInstanceRequest.Parser,
                new[] { "WorkflowDefinitionHandle", "WorkflowInstanceId", "CorrelationId", "ParentId", "Input", "Properties" },
                new[] { "CorrelationId", "ParentId", "Input", "Properties" }, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoCreateWorkflowInstanceResponse), ProtoCreateWorkflowInstanceResponse.Parser,
                null, null, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoRunWorkflowInstanceRequest), ProtoRunWorkflowInstanceRequest.Parser,
                new[] { "BookmarkId", "ActivityHandle", "Input", "Properties", "TriggerActivityId" },
                new[] { "BookmarkId", "ActivityHandle", "Input", "Properties", "TriggerActivityId" }, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoRunWorkflowInstanceResponse), ProtoRunWorkflowInstanceResponse.Parser,
                new[] { "Status", "SubStatus", "Incidents" }, null, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoCreateAndRunWorkflowInstanceRequest), ProtoCreateAndRunWorkflowInstanceRequest.Parser,
                new[] { "WorkflowDefinitionHandle", "WorkflowInstanceId", "CorrelationId", "ParentId", "Input", "Properties", "ActivityHandle", "TriggerActivityId" },
                new[] { "CorrelationId", "ParentId", "Input", "Properties", "ActivityHandle", "TriggerActivityId" }, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoExportWorkflowStateResponse), ProtoExportWorkflowStateResponse.Parser,
                new[] { "SerializedWorkflowState" }, null, null, null, null),
            new GeneratedClrTypeInfo(typeof(ProtoImportWorkflowStateRequest), ProtoImportWorkflowStateRequest.Parser,
                new[] { "SerializedWorkflowState" }, null, null, null, null)
        };

        // The outer GeneratedClrTypeInfo has a null type and parser because it describes the file
        // itself; its nested list is messageTypes. The resulting descriptor is cached in the
        // static field and shared by every message's Descriptor property.
        descriptor = FileDescriptor.FromGeneratedCode(descriptorData, dependencies, new GeneratedClrTypeInfo(null, null, messageTypes));
    }
}

/// <summary>
/// Request to create a new workflow instance.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoCreateWorkflowInstanceRequest : IMessage<ProtoCreateWorkflowInstanceRequest>, IMessage, System.IEquatable<ProtoCreateWorkflowInstanceRequest>, IDeepCloneable<ProtoCreateWorkflowInstanceRequest>, IBufferMessage
{
    /// <summary>
    /// The parser builds a fresh instance for every parse, so parsed messages never share state.
    /// </summary>
    private static readonly MessageParser<ProtoCreateWorkflowInstanceRequest> _parser = new(() => new ProtoCreateWorkflowInstanceRequest());
    /// <summary>
    /// Returned by the CorrelationId getter while correlationId_ is null. It is never written on
    /// its own, because writing is gated on HasCorrelationId and not on the value.
    /// </summary>
    private static readonly string CorrelationIdDefaultValue = "";
    private static readonly string ParentIdDefaultValue = "";

    /// <summary>
    /// These numbers must agree with the descriptor bytes and with the tags in InternalWriteTo and
    /// InternalMergeFrom. For example, PropertiesFieldNumber 6 becomes tag 6*8+2 = 50; changing one
    /// without the others breaks compatibility with peers.
    /// </summary>
    public const int WorkflowDefinitionHandleFieldNumber = 1;
    public const int WorkflowInstanceIdFieldNumber = 2;
    public const int CorrelationIdFieldNumber = 3;
    public const int ParentIdFieldNumber = 4;
    public const int InputFieldNumber = 5;
    public const int PropertiesFieldNumber = 6;

    /// <summary>
    /// Stays null until a parse or merge meets a tag this class does not handle. The null checks in
    /// GetHashCode, CalculateSize and InternalWriteTo treat null as holding no unknown fields.
    /// </summary>
    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means the handle is absent. Unlike the strings, message fields have no default to fall
    /// back on, so the property getter returns null and callers must check for it.
    /// </summary>
    private ProtoWorkflowDefinitionHandle workflowDefinitionHandle_;
    /// <summary>
    /// Starts non-null and the setter rejects null, so WorkflowInstanceId.Length is always safe to
    /// read. Presence is not tracked: an empty id is skipped on write and so is indistinguishable
    /// from unset.
    /// </summary>
    private string workflowInstanceId_ = "";
    /// <summary>
    /// Null means absent. This is distinct from a present empty value, which is still written to
    /// the wire and reported by HasCorrelationId.
    /// </summary>
    private string correlationId_;
    /// <summary>
    /// Tracks presence the same way as correlationId_: null is absent, any string, empty included,
    /// is present.
    /// </summary>
    private string parentId_;
    /// <summary>
    /// Null means absent; the setter accepts null, which removes the input from what
    /// InternalWriteTo emits.
    /// </summary>
    private ProtoInput input_;
    private ProtoProperties properties_;

    /// <summary>
    /// One parser instance is shared by all callers; ParseFrom on it creates a new message per call
    /// through the factory given to the field above.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoCreateWorkflowInstanceRequest> Parser => _parser;

    /// <summary>
    /// Index 0 ties this class to the first entry in messageTypes and the first message in the
    /// descriptor bytes; reordering either without the other makes this return another message's
    /// descriptor.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[0];

    /// <summary>
    /// Explicit implementation so code holding only an IMessage reaches the same static descriptor.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Leaves every optional field absent, the message fields null and WorkflowInstanceId at its
    /// initial value, so a fresh instance serializes to zero bytes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceRequest()
    {
    }

    /// <summary>
    /// Reads other's fields directly, so passing null throws NullReferenceException before anything
    /// is copied.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceRequest(ProtoCreateWorkflowInstanceRequest other) : this()
    {
        // Clone is deep for nested messages. Strings are immutable, so sharing them is enough.
        workflowDefinitionHandle_ = other.workflowDefinitionHandle_?.Clone();
        workflowInstanceId_ = other.workflowInstanceId_;
        correlationId_ = other.correlationId_;
        parentId_ = other.parentId_;
        input_ = other.input_?.Clone();
        properties_ = other.properties_?.Clone();
        // Unknown fields are copied too, so a clone serializes to the same bytes.
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// The copy is independent: changing a nested handle, input or properties on the clone leaves
    /// the original untouched, because the copy constructor cloned each of them.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceRequest Clone() => new(this);

    /// <summary>
    /// The setter stores the caller's object without copying, so later changes made through that
    /// reference show up in this message and in what it serializes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoWorkflowDefinitionHandle WorkflowDefinitionHandle
    {
        get => workflowDefinitionHandle_;
        set => workflowDefinitionHandle_ = value;
    }

    /// <summary>
    /// Null is refused by CheckNotNull with ArgumentNullException, which keeps the non-null rule
    /// that the Length checks in this class depend on.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string WorkflowInstanceId
    {
        get => workflowInstanceId_;
        set => workflowInstanceId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string CorrelationId
    {
        // When unset, this returns CorrelationIdDefaultValue, so only HasCorrelationId tells unset
        // apart from set to the default.
        get => correlationId_ ?? CorrelationIdDefaultValue;
        // Null is rejected with ArgumentNullException. Use ClearCorrelationId to make the field
        // absent.
        set => correlationId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    /// <summary>
    /// Becomes true after any assignment through the setter, including an empty string, and after
    /// parsing tag 26; only ClearCorrelationId makes it false again.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasCorrelationId => correlationId_ != null;

    /// <summary>
    /// After clearing, the getter returns the default value, HasCorrelationId is false, and neither
    /// InternalWriteTo nor CalculateSize counts the field.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearCorrelationId() => correlationId_ = null;

    /// <summary>
    /// Same presence pattern as CorrelationId: the getter falls back to the default while unset,
    /// and the setter refuses null.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ParentId
    {
        get => parentId_ ?? ParentIdDefaultValue;
        set => parentId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasParentId => parentId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearParentId() => parentId_ = null;

    /// <summary>
    /// The setter stores the reference as given; assigning null makes the field absent.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoInput Input
    {
        get => input_;
        set => input_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoProperties Properties
    {
        get => properties_;
        set => properties_ = value;
    }

    /// <summary>
    /// The as cast yields null for any other type, and the typed Equals returns false for null, so
    /// objects of other message types never compare equal.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoCreateWorkflowInstanceRequest);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoCreateWorkflowInstanceRequest other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // With two arguments this resolves to the static object.Equals, which is true when both
        // are null, false when only one is, and otherwise calls the nested message's own Equals
        // for a deep comparison.
        if (!Equals(WorkflowDefinitionHandle, other.WorkflowDefinitionHandle))
            return false;
        // String == compares ordinally and by value, not by reference.
        if (WorkflowInstanceId != other.WorkflowInstanceId)
            return false;
        // This compares through the getters, so an unset field reads as its default value here.
        if (CorrelationId != other.CorrelationId)
            return false;
        if (ParentId != other.ParentId)
            return false;
        if (!Equals(Input, other.Input))
            return false;
        if (!Equals(Properties, other.Properties))
            return false;
        // Two messages whose known fields match can still differ by their retained unknown fields.
        return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each present field. XOR ignores order, so for example
    /// CorrelationId "a" with ParentId "b" hashes the same as CorrelationId "b" with ParentId "a".
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        if (workflowDefinitionHandle_ != null) hash ^= WorkflowDefinitionHandle.GetHashCode();
        // Only present or non-empty fields contribute to the hash, mirroring what InternalWriteTo
        // emits.
        if (WorkflowInstanceId.Length != 0) hash ^= WorkflowInstanceId.GetHashCode();
        if (HasCorrelationId) hash ^= CorrelationId.GetHashCode();
        if (HasParentId) hash ^= ParentId.GetHashCode();
        if (input_ != null) hash ^= Input.GetHashCode();
        if (properties_ != null) hash ^= Properties.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    /// <summary>
    /// Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the class
    /// shows this same text in the debugger.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    /// <summary>
    /// Goes through WriteRawMessage, which calls InternalWriteTo, so all wire layout logic lives in
    /// one method.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (workflowDefinitionHandle_ != null)
        {
            // Each tag is (field number << 3) | wire type, and wire type 2 means length-delimited.
            // So field 1 gives 1*8+2 = 10, and fields 2 to 6 give 18, 26, 34, 42 and 50. These
            // values must match the cases in InternalMergeFrom and the field numbers declared
            // above.
            output.WriteRawTag(10);
            output.WriteMessage(WorkflowDefinitionHandle);
        }
        // WorkflowInstanceId has no presence tracking. An empty id is never written, so on the
        // receiving side empty and missing are the same.
        if (WorkflowInstanceId.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(WorkflowInstanceId);
        }
        // Optional strings are written whenever they are present, even if empty, so the receiver
        // keeps HasCorrelationId true.
        if (HasCorrelationId)
        {
            output.WriteRawTag(26);
            output.WriteString(CorrelationId);
        }
        // Written whenever present, for the same reason as CorrelationId above; tag 34 is field 4
        // as a length-delimited string.
        if (HasParentId)
        {
            output.WriteRawTag(34);
            output.WriteString(ParentId);
        }
        // Tag 42 is field 5. WriteMessage writes the nested message's length before its bytes,
        // taken from its CalculateSize.
        if (input_ != null)
        {
            output.WriteRawTag(42);
            output.WriteMessage(Input);
        }
        if (properties_ != null)
        {
            output.WriteRawTag(50);
            output.WriteMessage(Properties);
        }
        // Unknown fields are written last and unchanged, which preserves data this schema does not
        // know.
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        // The "1 +" is the tag size. Field numbers 1 to 15 with wire type 2 encode to one varint
        // byte, for example 50 < 128. A field numbered 16 or higher would need two bytes here.
        if (workflowDefinitionHandle_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(WorkflowDefinitionHandle);
        if (WorkflowInstanceId.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(WorkflowInstanceId);
        if (HasCorrelationId) size += 1 + CodedOutputStream.ComputeStringSize(CorrelationId);
        if (HasParentId) size += 1 + CodedOutputStream.ComputeStringSize(ParentId);
        if (input_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Input);
        if (properties_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Properties);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoCreateWorkflowInstanceRequest other)
    {
        // A null source is treated as an empty message and changes nothing.
        if (other == null)
            return;

        // Message fields merge recursively into the existing value instead of replacing it. Fields
        // set only on this side survive.
        if (other.workflowDefinitionHandle_ != null)
        {
            // A nested message is created only when this side has none, so the merge below
            // combines into it rather than dropping fields held here.
            if (workflowDefinitionHandle_ == null)
                WorkflowDefinitionHandle = new ProtoWorkflowDefinitionHandle();
            WorkflowDefinitionHandle.MergeFrom(other.WorkflowDefinitionHandle);
        }
        // An empty id in other never overwrites this one, because empty cannot be told apart from
        // unset.
        if (other.WorkflowInstanceId.Length != 0)
            WorkflowInstanceId = other.WorkflowInstanceId;
        // A present optional value overwrites, even when it is empty.
        if (other.HasCorrelationId)
            CorrelationId = other.CorrelationId;
        // A present ParentId in other overwrites this one even when empty, matching the
        // CorrelationId rule.
        if (other.HasParentId)
            ParentId = other.ParentId;
        if (other.input_ != null)
        {
            if (input_ == null)
                Input = new ProtoInput();
            Input.MergeFrom(other.Input);
        }
        if (other.properties_ != null)
        {
            if (properties_ == null)
                Properties = new ProtoProperties();
            Properties.MergeFrom(other.Properties);
        }
        // Unknown fields from other are appended to the ones already held.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// ReadRawMessage feeds the stream to InternalMergeFrom. Existing fields are not cleared first,
    /// so parsing into a used instance merges; start from a new instance for a clean parse.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of input, which ends the loop. Malformed data is reported
        // by the library as InvalidProtocolBufferException.
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // A repeated tag 10 in the stream merges into the handle already read, which is
                // the usual protobuf rule for embedded messages.
                case 10:
                    if (workflowDefinitionHandle_ == null)
                        WorkflowDefinitionHandle = new ProtoWorkflowDefinitionHandle();
                    input.ReadMessage(WorkflowDefinitionHandle);
                    break;
                case 18:
                    // For strings, the last occurrence in the stream wins.
                    WorkflowInstanceId = input.ReadString();
                    break;
                // Assigning through the setter marks the field present, so a received empty string
                // still leaves HasCorrelationId true.
                case 26:
                    CorrelationId = input.ReadString();
                    break;
                case 34:
                    ParentId = input.ReadString();
                    break;
                // Like tag 10, a repeated tag 42 merges into the input already read instead of
                // replacing it.
                case 42:
                    if (input_ == null)
                        Input = new ProtoInput();
                    input.ReadMessage(Input);
                    break;
                case 50:
                    if (properties_ == null)
                        Properties = new ProtoProperties();
                    input.ReadMessage(Properties);
                    break;
                // Unknown tags are kept rather than dropped, so fields added by a newer sender
                // survive a parse and re-serialize round trip.
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Response to a request to create a new workflow instance.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoCreateWorkflowInstanceResponse : IMessage<ProtoCreateWorkflowInstanceResponse>, IMessage, System.IEquatable<ProtoCreateWorkflowInstanceResponse>, IDeepCloneable<ProtoCreateWorkflowInstanceResponse>, IBufferMessage
{
    /// <summary>
    /// A fresh instance per parse, as for the other messages; this message has no known fields, so
    /// parsing only fills the unknown field set.
    /// </summary>
    private static readonly MessageParser<ProtoCreateWorkflowInstanceResponse> _parser = new(() => new ProtoCreateWorkflowInstanceResponse());

    /// <summary>
    /// The only state this message has. Everything it reads, writes, compares and hashes goes
    /// through this field.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoCreateWorkflowInstanceResponse> Parser => _parser;

    /// <summary>
    /// Index 1 means the second entry in messageTypes and in the descriptor bytes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[1];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceResponse()
    {
    }

    /// <summary>
    /// Throws NullReferenceException for a null argument, since it reads other's field directly.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceResponse(ProtoCreateWorkflowInstanceResponse other) : this()
    {
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceResponse Clone() => new(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoCreateWorkflowInstanceResponse);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoCreateWorkflowInstanceResponse other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // With no known fields, equality rests on unknown fields alone, so two freshly built
        // responses compare equal.
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // An empty response always hashes to 1, because nothing else is mixed in when no unknown
        // fields are held.
        var hash = 1;
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // An empty response serializes to zero bytes unless it carries unknown fields.
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        // Zero for a fresh instance, which matches InternalWriteTo emitting nothing in that case.
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoCreateWorkflowInstanceResponse other)
    {
        // A null source leaves this message unchanged.
        if (other == null)
            return;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        // This message has no fields, so every field read, whatever its tag, goes to the unknown
        // set and is written back by InternalWriteTo.
        while (input.ReadTag() != 0)
        {
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        }
    }
}

/// <summary>
/// Request to run an existing workflow instance.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoRunWorkflowInstanceRequest : IMessage<ProtoRunWorkflowInstanceRequest>, IMessage, System.IEquatable<ProtoRunWorkflowInstanceRequest>, IDeepCloneable<ProtoRunWorkflowInstanceRequest>, IBufferMessage
{
    /// <summary>
    /// One shared parser; each ParseFrom call builds a new request.
    /// </summary>
    private static readonly MessageParser<ProtoRunWorkflowInstanceRequest> _parser = new(() => new ProtoRunWorkflowInstanceRequest());
    /// <summary>
    /// Returned by the BookmarkId getter while bookmarkId_ is null; never written unless
    /// HasBookmarkId is true.
    /// </summary>
    private static readonly string BookmarkIdDefaultValue = "";
    private static readonly string TriggerActivityIdDefaultValue = "";

    /// <summary>
    /// The numbering here is independent of the create request: Input is field 3 and Properties
    /// field 4 in this message, so the tags below differ from those with the same names elsewhere
    /// in this file.
    /// </summary>
    public const int BookmarkIdFieldNumber = 1;
    public const int ActivityHandleFieldNumber = 2;
    public const int InputFieldNumber = 3;
    public const int PropertiesFieldNumber = 4;
    public const int TriggerActivityIdFieldNumber = 5;

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means no bookmark was given; every string field of this message tracks presence this
    /// way.
    /// </summary>
    private string bookmarkId_;
    /// <summary>
    /// Null means absent. The copy constructor and merge clone or merge into this object instead of
    /// sharing it.
    /// </summary>
    private ProtoActivityHandle activityHandle_;
    private ProtoInput input_;
    private ProtoProperties properties_;
    /// <summary>
    /// Same presence rule as bookmarkId_: null is absent and an empty string counts as present.
    /// </summary>
    private string triggerActivityId_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoRunWorkflowInstanceRequest> Parser => _parser;

    /// <summary>
    /// Index 2, the third message in the descriptor bytes and in messageTypes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[2];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceRequest()
    {
    }

    /// <summary>
    /// Strings are copied by reference and nested messages cloned; a null argument throws
    /// NullReferenceException.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceRequest(ProtoRunWorkflowInstanceRequest other) : this()
    {
        bookmarkId_ = other.bookmarkId_;
        activityHandle_ = other.activityHandle_?.Clone();
        input_ = other.input_?.Clone();
        properties_ = other.properties_?.Clone();
        triggerActivityId_ = other.triggerActivityId_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceRequest Clone() => new(this);

    /// <summary>
    /// The getter never returns null; use HasBookmarkId to tell an explicit value equal to the
    /// default from no value at all.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string BookmarkId
    {
        get => bookmarkId_ ?? BookmarkIdDefaultValue;
        set => bookmarkId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    /// <summary>
    /// True after any set, even to an empty string, and after parsing tag 10.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasBookmarkId => bookmarkId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearBookmarkId() => bookmarkId_ = null;

    /// <summary>
    /// The setter keeps the caller's reference; null makes the handle absent.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoActivityHandle ActivityHandle
    {
        get => activityHandle_;
        set => activityHandle_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoInput Input
    {
        get => input_;
        set => input_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoProperties Properties
    {
        get => properties_;
        set => properties_ = value;
    }

    /// <summary>
    /// Same pattern as BookmarkId: default when unset, and null is rejected by CheckNotNull with
    /// ArgumentNullException.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string TriggerActivityId
    {
        get => triggerActivityId_ ?? TriggerActivityIdDefaultValue;
        set => triggerActivityId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTriggerActivityId => triggerActivityId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTriggerActivityId() => triggerActivityId_ = null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoRunWorkflowInstanceRequest);

    /// <summary>
    /// Compares the string fields through their getters and the message fields deeply, then the
    /// unknown fields.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoRunWorkflowInstanceRequest other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // Because the getters substitute the default, an unset BookmarkId and one set to the
        // default value compare equal here.
        if (BookmarkId != other.BookmarkId)
            return false;
        if (!Equals(ActivityHandle, other.ActivityHandle))
            return false;
        if (!Equals(Input, other.Input))
            return false;
        if (!Equals(Properties, other.Properties))
            return false;
        if (TriggerActivityId != other.TriggerActivityId)
            return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Hashes only present fields, using the Has checks for strings and null checks for messages,
    /// so HasBookmarkId decides whether the bookmark is included.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        if (HasBookmarkId) hash ^= BookmarkId.GetHashCode();
        if (activityHandle_ != null) hash ^= ActivityHandle.GetHashCode();
        if (input_ != null) hash ^= Input.GetHashCode();
        if (properties_ != null) hash ^= Properties.GetHashCode();
        if (HasTriggerActivityId) hash ^= TriggerActivityId.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 10 is field 1 as a length-delimited string. In this message that is BookmarkId, not
        // a handle as in the create request.
        if (HasBookmarkId)
        {
            output.WriteRawTag(10);
            output.WriteString(BookmarkId);
        }
        if (activityHandle_ != null)
        {
            // Tag 18 is field 2, the activity handle, written with a length prefix from its
            // CalculateSize.
            output.WriteRawTag(18);
            output.WriteMessage(ActivityHandle);
        }
        if (input_ != null)
        {
            output.WriteRawTag(26);
            output.WriteMessage(Input);
        }
        if (properties_ != null)
        {
            output.WriteRawTag(34);
            output.WriteMessage(Properties);
        }
        if (HasTriggerActivityId)
        {
            // Tag 42 is field 5 as a string: 5*8+2 = 42.
            output.WriteRawTag(42);
            output.WriteString(TriggerActivityId);
        }
        _unknownFields?.WriteTo(ref output);
    }

    /// <summary>
    /// One tag byte per field suffices because every field number here is below 16.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        if (HasBookmarkId) size += 1 + CodedOutputStream.ComputeStringSize(BookmarkId);
        if (activityHandle_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ActivityHandle);
        if (input_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Input);
        if (properties_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Properties);
        if (HasTriggerActivityId) size += 1 + CodedOutputStream.ComputeStringSize(TriggerActivityId);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Strings present in other replace this side's values; nested messages are merged recursively;
    /// a null source changes nothing.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoRunWorkflowInstanceRequest other)
    {
        if (other == null)
            return;
        // A present BookmarkId in other overwrites this one even when it is empty.
        if (other.HasBookmarkId)
            BookmarkId = other.BookmarkId;
        if (other.activityHandle_ != null)
        {
            if (activityHandle_ == null)
                ActivityHandle = new ProtoActivityHandle();
            ActivityHandle.MergeFrom(other.ActivityHandle);
        }
        if (other.input_ != null)
        {
            if (input_ == null)
                Input = new ProtoInput();
            Input.MergeFrom(other.Input);
        }
        if (other.properties_ != null)
        {
            if (properties_ == null)
                Properties = new ProtoProperties();
            Properties.MergeFrom(other.Properties);
        }
        if (other.HasTriggerActivityId)
            TriggerActivityId = other.TriggerActivityId;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    /// <summary>
    /// Each case must match a tag written in InternalWriteTo; a tag with no case goes to the
    /// unknown field set.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Assigning through the setter marks the bookmark present even for an empty
                // string.
                case 10:
                    BookmarkId = input.ReadString();
                    break;
                case 18:
                    if (activityHandle_ == null)
                        ActivityHandle = new ProtoActivityHandle();
                    input.ReadMessage(ActivityHandle);
                    break;
                case 26:
                    if (input_ == null)
                        Input = new ProtoInput();
                    input.ReadMessage(Input);
                    break;
                case 34:
                    if (properties_ == null)
                        Properties = new ProtoProperties();
                    input.ReadMessage(Properties);
                    break;
                // The last occurrence of tag 42 wins, as for every string field.
                case 42:
                    TriggerActivityId = input.ReadString();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Result of running a workflow instance.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoRunWorkflowInstanceResponse : IMessage<ProtoRunWorkflowInstanceResponse>, IMessage, System.IEquatable<ProtoRunWorkflowInstanceResponse>, IDeepCloneable<ProtoRunWorkflowInstanceResponse>, IBufferMessage
{
    /// <summary>
    /// One shared parser that builds a new response per parse.
    /// </summary>
    private static readonly MessageParser<ProtoRunWorkflowInstanceResponse> _parser = new(() => new ProtoRunWorkflowInstanceResponse());

    /// <summary>
    /// Fields 1 and 2 are enums sent as varints (wire type 0), and field 3 is a repeated message,
    /// so the tags are 8, 16 and 26.
    /// </summary>
    public const int StatusFieldNumber = 1;
    public const int SubStatusFieldNumber = 2;
    public const int IncidentsFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 with wire type 2. The codec writes that tag before every incident and
    /// parses each one with ProtoActivityIncident.Parser, so it must agree with case 26 in
    /// InternalMergeFrom.
    /// </summary>
    private static readonly FieldCodec<ProtoActivityIncident> _repeated_incidents_codec = FieldCodec.ForMessage(26, ProtoActivityIncident.Parser);

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// This initial status is the value treated as unset: it is never written, never hashed, and
    /// never overwrites another status during a merge.
    /// </summary>
    private ProtoWorkflowStatus status_ = ProtoWorkflowStatus.WorkflowStatusRunning;
    /// <summary>
    /// Like status_, this initial sub-status is skipped by InternalWriteTo, CalculateSize,
    /// GetHashCode and MergeFrom.
    /// </summary>
    private ProtoWorkflowSubStatus subStatus_ = ProtoWorkflowSubStatus.WorkflowSubStatusPending;
    /// <summary>
    /// Readonly, so callers change the list through the Incidents property but cannot replace it;
    /// only the copy constructor assigns a new one.
    /// </summary>
    private readonly RepeatedField<ProtoActivityIncident> incidents_ = new();

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoRunWorkflowInstanceResponse> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[3];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceResponse()
    {
    }

    /// <summary>
    /// RepeatedField.Clone clones each incident as well, so the copy shares no incident objects
    /// with the source.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceResponse(ProtoRunWorkflowInstanceResponse other) : this()
    {
        status_ = other.status_;
        subStatus_ = other.subStatus_;
        incidents_ = other.incidents_.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoRunWorkflowInstanceResponse Clone() => new(this);

    /// <summary>
    /// Enum fields have no presence tracking: setting WorkflowStatusRunning cannot be told apart
    /// from leaving the field unset once the response is serialized.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoWorkflowStatus Status
    {
        get => status_;
        set => status_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoWorkflowSubStatus SubStatus
    {
        get => subStatus_;
        set => subStatus_ = value;
    }

    /// <summary>
    /// Get-only: add or remove entries on the returned list, which is the one serialized.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public RepeatedField<ProtoActivityIncident> Incidents => incidents_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoRunWorkflowInstanceResponse);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoRunWorkflowInstanceResponse other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // Enums compare by underlying value, so unnamed numeric values read from the wire compare
        // like any other.
        if (Status != other.Status)
            return false;
        if (SubStatus != other.SubStatus)
            return false;
        // RepeatedField.Equals compares the entries in order, so the same incidents in a different
        // order are unequal.
        if (!incidents_.Equals(other.incidents_))
            return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        if (Status != ProtoWorkflowStatus.WorkflowStatusRunning) hash ^= Status.GetHashCode();
        if (SubStatus != ProtoWorkflowSubStatus.WorkflowSubStatusPending) hash ^= SubStatus.GetHashCode();
        // The incident list is always mixed in, including when it is empty, unlike the enums,
        // which are skipped at their initial values.
        hash ^= incidents_.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 8 is field 1 with wire type 0: 1*8+0 = 8. The status is then written as a varint of
        // its numeric value.
        if (Status != ProtoWorkflowStatus.WorkflowStatusRunning)
        {
            output.WriteRawTag(8);
            output.WriteEnum((int) Status);
        }
        if (SubStatus != ProtoWorkflowSubStatus.WorkflowSubStatusPending)
        {
            // Tag 16 is field 2 as a varint: 2*8+0 = 16.
            output.WriteRawTag(16);
            output.WriteEnum((int) SubStatus);
        }
        // Writes one tag-26 entry per incident, each prefixed with its length; an empty list
        // writes nothing.
        incidents_.WriteTo(ref output, _repeated_incidents_codec);
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        // ComputeEnumSize gives the varint size of the numeric value, so the added amount grows
        // with the value.
        if (Status != ProtoWorkflowStatus.WorkflowStatusRunning) size += 1 + CodedOutputStream.ComputeEnumSize((int) Status);
        if (SubStatus != ProtoWorkflowSubStatus.WorkflowSubStatusPending) size += 1 + CodedOutputStream.ComputeEnumSize((int) SubStatus);
        // Includes one tag and length prefix per incident, using the same codec as
        // InternalWriteTo.
        size += incidents_.CalculateSize(_repeated_incidents_codec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoRunWorkflowInstanceResponse other)
    {
        if (other == null)
            return;
        // If other holds the initial status, a status already set here survives the merge, because
        // the initial value cannot be told apart from unset.
        if (other.Status != ProtoWorkflowStatus.WorkflowStatusRunning)
            Status = other.Status;
        if (other.SubStatus != ProtoWorkflowSubStatus.WorkflowSubStatusPending)
            SubStatus = other.SubStatus;
        // Appends rather than replaces: merging the same response twice leaves each of its
        // incidents listed twice.
        incidents_.Add(other.incidents_);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8:
                    // ReadEnum returns an int and the cast accepts any value, so a number with no
                    // named member is kept as is instead of failing the parse.
                    Status = (ProtoWorkflowStatus) input.ReadEnum();
                    break;
                case 16:
                    SubStatus = (ProtoWorkflowSubStatus) input.ReadEnum();
                    break;
                case 26:
                    // Each tag-26 occurrence adds incidents to the end of the list, so incidents
                    // spread across the stream are all kept, in order.
                    incidents_.AddEntriesFrom(ref input, _repeated_incidents_codec);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Request to create a new workflow instance and run it at once.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoCreateAndRunWorkflowInstanceRequest : IMessage<ProtoCreateAndRunWorkflowInstanceRequest>, IMessage, System.IEquatable<ProtoCreateAndRunWorkflowInstanceRequest>, IDeepCloneable<ProtoCreateAndRunWorkflowInstanceRequest>, IBufferMessage
{
    /// <summary>
    /// One shared parser that builds a new request per parse.
    /// </summary>
    private static readonly MessageParser<ProtoCreateAndRunWorkflowInstanceRequest> _parser = new(() => new ProtoCreateAndRunWorkflowInstanceRequest());
    /// <summary>
    /// Returned by the CorrelationId getter while correlationId_ is null; presence, not this value,
    /// decides what is written.
    /// </summary>
    private static readonly string CorrelationIdDefaultValue = "";
    private static readonly string ParentIdDefaultValue = "";
    private static readonly string TriggerActivityIdDefaultValue = "";

    /// <summary>
    /// Fields 1 to 6 use the same numbers as the create request, and 7 and 8 add the activity
    /// handle and trigger activity id, so tags run 10, 18, 26, 34, 42, 50, 58 and 66.
    /// </summary>
    public const int WorkflowDefinitionHandleFieldNumber = 1;
    public const int WorkflowInstanceIdFieldNumber = 2;
    public const int CorrelationIdFieldNumber = 3;
    public const int ParentIdFieldNumber = 4;
    public const int InputFieldNumber = 5;
    public const int PropertiesFieldNumber = 6;
    public const int ActivityHandleFieldNumber = 7;
    public const int TriggerActivityIdFieldNumber = 8;

    /// <summary>
    /// Null until an unrecognised tag is parsed or merged in; the null checks elsewhere treat null
    /// as no unknown fields.
    /// </summary>
    private UnknownFieldSet _unknownFields;
    private ProtoWorkflowDefinitionHandle workflowDefinitionHandle_;
    /// <summary>
    /// Never null and not presence-tracked: empty is skipped on write, so empty and missing look
    /// the same to a receiver.
    /// </summary>
    private string workflowInstanceId_ = "";
    private string correlationId_;
    private string parentId_;
    private ProtoInput input_;
    private ProtoProperties properties_;
    /// <summary>
    /// Null means absent; clone and merge treat it like the other nested messages.
    /// </summary>
    private ProtoActivityHandle activityHandle_;
    /// <summary>
    /// Null means absent; an empty string counts as present and is written.
    /// </summary>
    private string triggerActivityId_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoCreateAndRunWorkflowInstanceRequest> Parser => _parser;

    /// <summary>
    /// Index 4, the fifth message in the descriptor bytes and in messageTypes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[4];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateAndRunWorkflowInstanceRequest()
    {
    }

    /// <summary>
    /// Copies every field, cloning nested messages and sharing strings; a null argument throws
    /// NullReferenceException.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateAndRunWorkflowInstanceRequest(ProtoCreateAndRunWorkflowInstanceRequest other) : this()
    {
        workflowDefinitionHandle_ = other.workflowDefinitionHandle_?.Clone();
        workflowInstanceId_ = other.workflowInstanceId_;
        correlationId_ = other.correlationId_;
        parentId_ = other.parentId_;
        input_ = other.input_?.Clone();
        properties_ = other.properties_?.Clone();
        activityHandle_ = other.activityHandle_?.Clone();
        triggerActivityId_ = other.triggerActivityId_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateAndRunWorkflowInstanceRequest Clone() => new(this);

    /// <summary>
    /// The setter stores the reference without copying; null makes the handle absent.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoWorkflowDefinitionHandle WorkflowDefinitionHandle
    {
        get => workflowDefinitionHandle_;
        set => workflowDefinitionHandle_ = value;
    }

    /// <summary>
    /// Refuses null with ArgumentNullException, keeping the Length checks in this class safe.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string WorkflowInstanceId
    {
        get => workflowInstanceId_;
        set => workflowInstanceId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    /// <summary>
    /// Returns the default while unset; HasCorrelationId is the only way to tell unset from set to
    /// the default.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string CorrelationId
    {
        get => correlationId_ ?? CorrelationIdDefaultValue;
        set => correlationId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasCorrelationId => correlationId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearCorrelationId() => correlationId_ = null;

    /// <summary>
    /// Same presence pattern as CorrelationId, backed by parentId_.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string ParentId
    {
        get => parentId_ ?? ParentIdDefaultValue;
        set => parentId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasParentId => parentId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearParentId() => parentId_ = null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoInput Input
    {
        get => input_;
        set => input_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoProperties Properties
    {
        get => properties_;
        set => properties_ = value;
    }

    /// <summary>
    /// The setter stores the caller's object; a null value makes the handle absent and stops it
    /// being written.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoActivityHandle ActivityHandle
    {
        get => activityHandle_;
        set => activityHandle_ = value;
    }

    /// <summary>
    /// Returns the default while unset; null is rejected, so use ClearTriggerActivityId to remove
    /// the value.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public string TriggerActivityId
    {
        get => triggerActivityId_ ?? TriggerActivityIdDefaultValue;
        set => triggerActivityId_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasTriggerActivityId => triggerActivityId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearTriggerActivityId() => triggerActivityId_ = null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoCreateAndRunWorkflowInstanceRequest);

    /// <summary>
    /// Compares all eight fields, strings through their getters and messages deeply, and then the
    /// unknown fields.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoCreateAndRunWorkflowInstanceRequest other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        if (!Equals(WorkflowDefinitionHandle, other.WorkflowDefinitionHandle))
            return false;
        if (WorkflowInstanceId != other.WorkflowInstanceId)
            return false;
        // Compared through the getter, so an unset value and one set to the default are equal
        // here.
        if (CorrelationId != other.CorrelationId)
            return false;
        if (ParentId != other.ParentId)
            return false;
        if (!Equals(Input, other.Input))
            return false;
        if (!Equals(Properties, other.Properties))
            return false;
        if (!Equals(ActivityHandle, other.ActivityHandle))
            return false;
        if (TriggerActivityId != other.TriggerActivityId)
            return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hash of each present field into a start value of 1; strings count only when present
    /// (or, for the id, non-empty).
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        if (workflowDefinitionHandle_ != null) hash ^= WorkflowDefinitionHandle.GetHashCode();
        if (WorkflowInstanceId.Length != 0) hash ^= WorkflowInstanceId.GetHashCode();
        if (HasCorrelationId) hash ^= CorrelationId.GetHashCode();
        if (HasParentId) hash ^= ParentId.GetHashCode();
        if (input_ != null) hash ^= Input.GetHashCode();
        if (properties_ != null) hash ^= Properties.GetHashCode();
        if (activityHandle_ != null) hash ^= ActivityHandle.GetHashCode();
        if (HasTriggerActivityId) hash ^= TriggerActivityId.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// Fields are written in ascending number order and unknown fields last, so a parse and
    /// re-serialize keeps the same layout.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (workflowDefinitionHandle_ != null)
        {
            output.WriteRawTag(10);
            output.WriteMessage(WorkflowDefinitionHandle);
        }
        if (WorkflowInstanceId.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(WorkflowInstanceId);
        }
        // Present optional strings are written even when empty, so the receiver keeps
        // HasCorrelationId true.
        if (HasCorrelationId)
        {
            output.WriteRawTag(26);
            output.WriteString(CorrelationId);
        }
        if (HasParentId)
        {
            output.WriteRawTag(34);
            output.WriteString(ParentId);
        }
        if (input_ != null)
        {
            output.WriteRawTag(42);
            output.WriteMessage(Input);
        }
        if (properties_ != null)
        {
            output.WriteRawTag(50);
            output.WriteMessage(Properties);
        }
        if (activityHandle_ != null)
        {
            // Tag 58 is field 7 as a length-delimited message: 7*8+2 = 58.
            output.WriteRawTag(58);
            output.WriteMessage(ActivityHandle);
        }
        if (HasTriggerActivityId)
        {
            // Tag 66 is field 8 as a string: 8*8+2 = 66, still below 128, so one tag byte.
            output.WriteRawTag(66);
            output.WriteString(TriggerActivityId);
        }
        _unknownFields?.WriteTo(ref output);
    }

    /// <summary>
    /// Must equal what InternalWriteTo emits. Every field number is at most 8, so each tag costs
    /// one byte.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        if (workflowDefinitionHandle_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(WorkflowDefinitionHandle);
        if (WorkflowInstanceId.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(WorkflowInstanceId);
        if (HasCorrelationId) size += 1 + CodedOutputStream.ComputeStringSize(CorrelationId);
        if (HasParentId) size += 1 + CodedOutputStream.ComputeStringSize(ParentId);
        if (input_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Input);
        if (properties_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Properties);
        if (activityHandle_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ActivityHandle);
        if (HasTriggerActivityId) size += 1 + CodedOutputStream.ComputeStringSize(TriggerActivityId);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Same merge rules as the create request, extended to the activity handle and the trigger
    /// activity id; a null source changes nothing.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoCreateAndRunWorkflowInstanceRequest other)
    {
        if (other == null)
            return;
        if (other.workflowDefinitionHandle_ != null)
        {
            if (workflowDefinitionHandle_ == null)
                WorkflowDefinitionHandle = new ProtoWorkflowDefinitionHandle();
            WorkflowDefinitionHandle.MergeFrom(other.WorkflowDefinitionHandle);
        }
        // An empty id in other cannot overwrite, since empty and unset look the same for this
        // field.
        if (other.WorkflowInstanceId.Length != 0)
            WorkflowInstanceId = other.WorkflowInstanceId;
        if (other.HasCorrelationId)
            CorrelationId = other.CorrelationId;
        if (other.HasParentId)
            ParentId = other.ParentId;
        if (other.input_ != null)
        {
            if (input_ == null)
                Input = new ProtoInput();
            Input.MergeFrom(other.Input);
        }
        if (other.properties_ != null)
        {
            if (properties_ == null)
                Properties = new ProtoProperties();
            Properties.MergeFrom(other.Properties);
        }
        // The activity handle is merged recursively, creating a new one only when this side has
        // none.
        if (other.activityHandle_ != null)
        {
            if (activityHandle_ == null)
                ActivityHandle = new ProtoActivityHandle();
            ActivityHandle.MergeFrom(other.ActivityHandle);
        }
        // A present value in other overwrites this one, even when empty.
        if (other.HasTriggerActivityId)
            TriggerActivityId = other.TriggerActivityId;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    /// <summary>
    /// Each case must match a tag written in InternalWriteTo; any other tag goes to the unknown
    /// field set.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 10:
                    if (workflowDefinitionHandle_ == null)
                        WorkflowDefinitionHandle = new ProtoWorkflowDefinitionHandle();
                    input.ReadMessage(WorkflowDefinitionHandle);
                    break;
                case 18:
                    WorkflowInstanceId = input.ReadString();
                    break;
                case 26:
                    CorrelationId = input.ReadString();
                    break;
                case 34:
                    ParentId = input.ReadString();
                    break;
                case 42:
                    if (input_ == null)
                        Input = new ProtoInput();
                    input.ReadMessage(Input);
                    break;
                case 50:
                    if (properties_ == null)
                        Properties = new ProtoProperties();
                    input.ReadMessage(Properties);
                    break;
                // A repeated tag 58 merges into the handle already read, as for the other nested
                // messages.
                case 58:
                    if (activityHandle_ == null)
                        ActivityHandle = new ProtoActivityHandle();
                    input.ReadMessage(ActivityHandle);
                    break;
                // The last tag 66 in the stream wins, and assigning marks the field present.
                case 66:
                    TriggerActivityId = input.ReadString();
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Response carrying the serialized state of a workflow instance.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoExportWorkflowStateResponse : IMessage<ProtoExportWorkflowStateResponse>, IMessage, System.IEquatable<ProtoExportWorkflowStateResponse>, IDeepCloneable<ProtoExportWorkflowStateResponse>, IBufferMessage
{
    /// <summary>
    /// One shared parser that builds a new response per parse.
    /// </summary>
    private static readonly MessageParser<ProtoExportWorkflowStateResponse> _parser = new(() => new ProtoExportWorkflowStateResponse());

    /// <summary>
    /// Field 1 gives tag 1*8+2 = 10, the only known tag of this message.
    /// </summary>
    public const int SerializedWorkflowStateFieldNumber = 1;

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means no state is carried; the message then serializes only its unknown fields.
    /// </summary>
    private ProtoJson serializedWorkflowState_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoExportWorkflowStateResponse> Parser => _parser;

    /// <summary>
    /// Index 5, the sixth message in the descriptor bytes and in messageTypes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[5];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoExportWorkflowStateResponse()
    {
    }

    /// <summary>
    /// Clones the state message rather than sharing it; a null argument throws
    /// NullReferenceException.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoExportWorkflowStateResponse(ProtoExportWorkflowStateResponse other) : this()
    {
        serializedWorkflowState_ = other.serializedWorkflowState_?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoExportWorkflowStateResponse Clone() => new(this);

    /// <summary>
    /// The setter stores the reference without copying; null makes the state absent.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoJson SerializedWorkflowState
    {
        get => serializedWorkflowState_;
        set => serializedWorkflowState_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoExportWorkflowStateResponse);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoExportWorkflowStateResponse other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // Deep comparison through the static object.Equals: both null are equal, and otherwise
        // ProtoJson's own Equals decides.
        if (!Equals(SerializedWorkflowState, other.SerializedWorkflowState))
            return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        // The state counts toward the hash only when present.
        if (serializedWorkflowState_ != null) hash ^= SerializedWorkflowState.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Written only when set; WriteMessage puts the length, from the state's CalculateSize,
        // before its bytes.
        if (serializedWorkflowState_ != null)
        {
            output.WriteRawTag(10);
            output.WriteMessage(SerializedWorkflowState);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        // One tag byte plus the length-prefixed size of the state, plus any unknown fields.
        if (serializedWorkflowState_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(SerializedWorkflowState);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoExportWorkflowStateResponse other)
    {
        if (other == null)
            return;
        // Merges into an existing state object instead of replacing it, creating one only when
        // this side has none.
        if (other.serializedWorkflowState_ != null)
        {
            if (serializedWorkflowState_ == null)
                SerializedWorkflowState = new ProtoJson();
            SerializedWorkflowState.MergeFrom(other.SerializedWorkflowState);
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // A repeated tag 10 merges into the state already read rather than replacing it.
                case 10:
                    if (serializedWorkflowState_ == null)
                        SerializedWorkflowState = new ProtoJson();
                    input.ReadMessage(SerializedWorkflowState);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

/// <summary>
/// Request to replace the state of a workflow instance with a serialized one.
/// </summary>
[DebuggerDisplay("{ToString(),nq}")]
public sealed class ProtoImportWorkflowStateRequest : IMessage<ProtoImportWorkflowStateRequest>, IMessage, System.IEquatable<ProtoImportWorkflowStateRequest>, IDeepCloneable<ProtoImportWorkflowStateRequest>, IBufferMessage
{
    /// <summary>
    /// One shared parser that builds a new request per parse.
    /// </summary>
    private static readonly MessageParser<ProtoImportWorkflowStateRequest> _parser = new(() => new ProtoImportWorkflowStateRequest());

    /// <summary>
    /// Same wire layout as the export response: field 1, tag 10, holding a ProtoJson, so bytes
    /// written by one parse into the other.
    /// </summary>
    public const int SerializedWorkflowStateFieldNumber = 1;

    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Null means no state is carried; an empty request then serializes to its unknown fields only.
    /// </summary>
    private ProtoJson serializedWorkflowState_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoImportWorkflowStateRequest> Parser => _parser;

    /// <summary>
    /// Index 6, the seventh and last message in the descriptor bytes and in messageTypes.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[6];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoImportWorkflowStateRequest()
    {
    }

    /// <summary>
    /// Clones the state and the unknown fields; a null argument throws NullReferenceException.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoImportWorkflowStateRequest(ProtoImportWorkflowStateRequest other) : this()
    {
        serializedWorkflowState_ = other.serializedWorkflowState_?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoImportWorkflowStateRequest Clone() => new(this);

    /// <summary>
    /// The setter keeps the caller's reference, so later changes to that object are seen here.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoJson SerializedWorkflowState
    {
        get => serializedWorkflowState_;
        set => serializedWorkflowState_ = value;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoImportWorkflowStateRequest);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoImportWorkflowStateRequest other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        // Compares the state deeply; both null counts as equal.
        if (!Equals(SerializedWorkflowState, other.SerializedWorkflowState))
            return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        var hash = 1;
        // The state counts toward the hash only when present.
        if (serializedWorkflowState_ != null) hash ^= SerializedWorkflowState.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 10 is field 1 with wire type 2; the state is written only when present.
        if (serializedWorkflowState_ != null)
        {
            output.WriteRawTag(10);
            output.WriteMessage(SerializedWorkflowState);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        var size = 0;
        // Must match InternalWriteTo: one tag byte plus the length-prefixed state, plus unknown
        // fields.
        if (serializedWorkflowState_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(SerializedWorkflowState);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoImportWorkflowStateRequest other)
    {
        if (other == null)
            return;
        // Merges field by field into an existing state, creating one only when this side has none.
        if (other.serializedWorkflowState_ != null)
        {
            if (serializedWorkflowState_ == null)
                SerializedWorkflowState = new ProtoJson();
            SerializedWorkflowState.MergeFrom(other.SerializedWorkflowState);
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Every tag 10 merges into the same state object, so the fields of a repeated
                // entry combine instead of the last one replacing the rest.
                case 10:
                    if (serializedWorkflowState_ == null)
                        SerializedWorkflowState = new ProtoJson();
                    input.ReadMessage(SerializedWorkflowState);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}
