using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Elsa.ProtoActor.ProtoBuf;

/// <summary>
/// Reflection information for the workflow instance messages.
/// </summary>
public static class WorkflowInstanceMessagesReflection
{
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
    private static readonly string CorrelationIdDefaultValue = "";
    private static readonly string ParentIdDefaultValue = "";

    public const int WorkflowDefinitionHandleFieldNumber = 1;
    public const int WorkflowInstanceIdFieldNumber = 2;
    public const int CorrelationIdFieldNumber = 3;
    public const int ParentIdFieldNumber = 4;
    public const int InputFieldNumber = 5;
    public const int PropertiesFieldNumber = 6;

    private UnknownFieldSet _unknownFields;
    private ProtoWorkflowDefinitionHandle workflowDefinitionHandle_;
    private string workflowInstanceId_ = "";
    /// <summary>
    /// Null means absent. This is distinct from a present empty value, which is still written to
    /// the wire and reported by HasCorrelationId.
    /// </summary>
    private string correlationId_;
    private string parentId_;
    private ProtoInput input_;
    private ProtoProperties properties_;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoCreateWorkflowInstanceRequest> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[0];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceRequest()
    {
    }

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

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceRequest Clone() => new(this);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoWorkflowDefinitionHandle WorkflowDefinitionHandle
    {
        get => workflowDefinitionHandle_;
        set => workflowDefinitionHandle_ = value;
    }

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

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool HasCorrelationId => correlationId_ != null;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void ClearCorrelationId() => correlationId_ = null;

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

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ProtoCreateWorkflowInstanceRequest);

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public bool Equals(ProtoCreateWorkflowInstanceRequest other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(other, this))
            return true;
        if (!Equals(WorkflowDefinitionHandle, other.WorkflowDefinitionHandle))
            return false;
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

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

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
    private static readonly MessageParser<ProtoCreateWorkflowInstanceResponse> _parser = new(() => new ProtoCreateWorkflowInstanceResponse());

    private UnknownFieldSet _unknownFields;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageParser<ProtoCreateWorkflowInstanceResponse> Parser => _parser;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => WorkflowInstanceMessagesReflection.Descriptor.MessageTypes[1];

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public ProtoCreateWorkflowInstanceResponse()
    {
    }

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
        return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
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
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [DebuggerNonUserCode, GeneratedCode("protoc", null)]
    public void MergeFrom(ProtoCreateWorkflowInstanceResponse other)
    {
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
