/*
 * Checks the generated workflow messages at the protobuf level. Full messages must round-trip
 * equal, and an optional field set to empty must stay distinct from one left unset. Unknown fields
 * must be written back unchanged, and ToString must show fields and enum values by name.
 */
using Elsa.ProtoActor.ProtoBuf;
using Google.Protobuf;
using Xunit;

namespace Elsa.ProtoActor.Tests;

public class ProtoBufTests
{
    [Fact]
    public void MessagesRoundTripWithEveryField()
    {
        // CorrelationId is set to an empty string so the round trip also covers an optional field
        // that is present but empty.
        var request = new ProtoCreateAndRunWorkflowInstanceRequest
        {
            WorkflowDefinitionHandle = new ProtoWorkflowDefinitionHandle { DefinitionId = "order" },
            WorkflowInstanceId = "1",
            CorrelationId = "",
            ParentId = "parent",
            Input = new ProtoInput { Data = { ["amount"] = new ProtoJson { Text = "5" } } },
            Properties = new ProtoProperties { Data = { ["tag"] = new ProtoJson { Text = "\"x\"" } } },
            ActivityHandle = new ProtoActivityHandle { ActivityId = "start" },
            TriggerActivityId = "trigger"
        };
        var response = new ProtoRunWorkflowInstanceResponse
        {
            Status = ProtoWorkflowStatus.WorkflowStatusFinished,
            SubStatus = ProtoWorkflowSubStatus.WorkflowSubStatusFaulted,
            Incidents = { new ProtoActivityIncident { ActivityId = "a", Message = "m" }, new ProtoActivityIncident { ActivityId = "b", Message = "n" } }
        };

        // Assert.Equal compares the messages by value, so every field, map entry and repeated item
        // must come back the same.
        Assert.Equal(request, ProtoCreateAndRunWorkflowInstanceRequest.Parser.ParseFrom(request.ToByteArray()));
        Assert.Equal(response, ProtoRunWorkflowInstanceResponse.Parser.ParseFrom(response.ToByteArray()));
    }

    [Fact]
    public void UnsetOptionalStaysAbsentAndSetEmptyOneStaysPresent()
    {
        // Only BookmarkId is set, and to an empty string, so presence survives even though the
        // value equals the default.
        var request = new ProtoRunWorkflowInstanceRequest { BookmarkId = "" };

        var parsed = ProtoRunWorkflowInstanceRequest.Parser.ParseFrom(request.ToByteArray());

        Assert.True(parsed.HasBookmarkId);
        Assert.False(parsed.HasTriggerActivityId);
        // An unset message field parses back as null rather than as an empty message.
        Assert.Null(parsed.ActivityHandle);
    }

    [Fact]
    public void UnknownFieldSurvivesParseAndReserialisation()
    {
        // Field 99 as a varint holding 42.
        var unknown = new byte[] { 0x98, 0x06, 42 };
        // The bytes carry a field number that none of these messages declare, so each parser must
        // keep it as an unknown field and write it back byte for byte.
        var parsers = new MessageParser[]
        {
            ProtoRunWorkflowInstanceRequest.Parser, ProtoRunWorkflowInstanceResponse.Parser, ProtoCreateAndRunWorkflowInstanceRequest.Parser,
            ProtoExportWorkflowStateResponse.Parser, ProtoImportWorkflowStateRequest.Parser
        };

        foreach (var parser in parsers)
            Assert.Equal(unknown, parser.ParseFrom(unknown).ToByteArray());
    }

    [Fact]
    public void ToStringNamesTheFieldsThroughTheDescriptor()
    {
        // The same ProtoJson instance is placed in both state messages, and both must print it as
        // a nested object.
        var json = new ProtoJson { Text = "{}" };

        Assert.Contains("\"TriggerActivityId\": \"t\"", new ProtoRunWorkflowInstanceRequest { TriggerActivityId = "t" }.ToString());
        // Enum values print by their names rather than as numbers.
        Assert.Contains("\"SubStatus\": \"WorkflowSubStatusSuspended\"", new ProtoRunWorkflowInstanceResponse { SubStatus = ProtoWorkflowSubStatus.WorkflowSubStatusSuspended }.ToString());
        Assert.Contains("\"WorkflowInstanceId\": \"i\"", new ProtoCreateAndRunWorkflowInstanceRequest { WorkflowInstanceId = "i" }.ToString());
        Assert.Contains("\"SerializedWorkflowState\": { \"Text\": \"{}\" }", new ProtoExportWorkflowStateResponse { SerializedWorkflowState = json }.ToString());
        Assert.Contains("\"SerializedWorkflowState\": { \"Text\": \"{}\" }", new ProtoImportWorkflowStateRequest { SerializedWorkflowState = json }.ToString());
    }
}
