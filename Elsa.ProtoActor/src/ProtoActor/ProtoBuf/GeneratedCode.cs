/*
 * Runs a request/reply protocol between callers and a cluster-addressed workflow instance actor on
 * Proto.Actor. WorkflowInstanceClient wraps each call in a GrainRequestMessage tagged with a
 * method index (0 Create, 1 Run, 2 CreateAndRun, 3 Stop, 4 Cancel, 5 ExportState, 6 ImportState)
 * and sends it to its identity under the kind "Elsa.ProtoActor.ProtoBuf.WorkflowInstance".
 * WorkflowInstanceActor builds a WorkflowInstanceBase when it gets Started, matches the index to a
 * handler, and the base class's callback overloads turn the awaited result into a
 * GrainResponseMessage or a caught exception into a GrainErrorResponse. The client then unwraps
 * that reply or rethrows the error text, so the index numbers hard-coded on both sides have to
 * agree.
 */
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Proto;
using Proto.Cluster;
using Proto.Cluster.Gossip;
using Proto.Cluster.PubSub;
using Proto.Remote;
#pragma warning disable CS1591
#pragma warning disable CS0612
namespace Elsa.ProtoActor.ProtoBuf;

/// <summary>
/// Both overloads only build a client bound to the identity. Nothing is sent until one of the
/// client's methods is called.
/// </summary>
public static class GrainExtensions
{
    public static WorkflowInstanceClient GetWorkflowInstance(this Cluster cluster, string identity) => new (cluster, identity);

    /// <summary>
    /// Reaches the cluster through the actor system of the given context, so it can be used from
    /// inside another actor.
    /// </summary>
    public static WorkflowInstanceClient GetWorkflowInstance(this IContext context, string identity) => new (context.System.Cluster(), identity);
}

/// <summary>
/// Base class for the object that does the workflow work inside WorkflowInstanceActor. Derived
/// classes implement the abstract methods, and the actor calls the callback overloads further down,
/// which wrap those methods.
/// </summary>
public abstract class WorkflowInstanceBase
{
    public abstract Task<ProtoCreateWorkflowInstanceResponse> Create(ProtoCreateWorkflowInstanceRequest request);

    public abstract Task<ProtoRunWorkflowInstanceResponse> Run(ProtoRunWorkflowInstanceRequest request);

    public abstract Task<ProtoRunWorkflowInstanceResponse> CreateAndRun(ProtoCreateAndRunWorkflowInstanceRequest request);

    public abstract Task Stop();

    public abstract Task Cancel();

    public abstract Task<ProtoExportWorkflowStateResponse> ExportState();

    public abstract Task ImportState(ProtoImportWorkflowStateRequest request);

    /// <summary>
    /// Set once by the constructor. System and Cluster are read through it on each access rather
    /// than stored.
    /// </summary>
    protected IContext Context { get; }

    protected ActorSystem System => Context.System;

    protected Cluster Cluster => Context.System.Cluster();

    protected WorkflowInstanceBase(IContext context)
    {
        Context = context;
    }

    /// <summary>
    /// Lifecycle hooks. WorkflowInstanceActor calls them on Started, Stopping and Stopped, and
    /// their defaults do nothing.
    /// </summary>
    public virtual Task OnStarted() => Task.CompletedTask;

    public virtual Task OnStopping() => Task.CompletedTask;

    public virtual Task OnStopped() => Task.CompletedTask;

    /// <summary>
    /// Called for any message that is neither a lifecycle message nor a GrainRequestMessage. It
    /// gets no argument, so an override has to read the message through Context.
    /// </summary>
    public virtual Task OnReceive() => Task.CompletedTask;

    /// <summary>
    /// Awaits the abstract Create and passes its result to respond. An exception from it does not
    /// reach the actor: it is caught, and its ToString text (type, message and stack trace) goes to
    /// onError. The client later raises that text as a plain Exception.
    /// </summary>
    public virtual async Task Create(ProtoCreateWorkflowInstanceRequest request, Action<ProtoCreateWorkflowInstanceResponse> respond, Action<string> onError)
    {
        try
        {
            var response = await Create(request);
            respond(response);
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Same wrapping as Create, for the Run handler.
    /// </summary>
    public virtual async Task Run(ProtoRunWorkflowInstanceRequest request, Action<ProtoRunWorkflowInstanceResponse> respond, Action<string> onError)
    {
        try
        {
            var response = await Run(request);
            respond(response);
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Same wrapping as Create. Note that CreateAndRun replies with the same response type as Run.
    /// </summary>
    public virtual async Task CreateAndRun(ProtoCreateAndRunWorkflowInstanceRequest request, Action<ProtoRunWorkflowInstanceResponse> respond, Action<string> onError)
    {
        try
        {
            var response = await CreateAndRun(request);
            respond(response);
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Stop has no result, so respond takes no argument. The actor turns that into a reply carrying
    /// Nothing.Instance.
    /// </summary>
    public virtual async Task Stop(Action respond, Action<string> onError)
    {
        try
        {
            await Stop();
            respond();
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Same no-result pattern as Stop, for Cancel.
    /// </summary>
    public virtual async Task Cancel(Action respond, Action<string> onError)
    {
        try
        {
            await Cancel();
            respond();
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Export has no request payload and replies with the exported state.
    /// </summary>
    public virtual async Task ExportState(Action<ProtoExportWorkflowStateResponse> respond, Action<string> onError)
    {
        try
        {
            var response = await ExportState();
            respond(response);
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }

    /// <summary>
    /// Import has a payload but no result, so on success the reply is the same empty reply that
    /// Stop gives.
    /// </summary>
    public virtual async Task ImportState(ProtoImportWorkflowStateRequest request, Action respond, Action<string> onError)
    {
        try
        {
            await ImportState(request);
            respond();
        }
        catch (Exception x)
        {
            onError(x.ToString());
        }
    }
}

/// <summary>
/// Holds only the target identity and the cluster. Every method sends one request to the actor of
/// the fixed kind under that identity. Each call has two overloads, and the one taking an
/// ISenderContext passes it on to RequestAsync.
/// </summary>
public class WorkflowInstanceClient
{
    private readonly string _id;
    private readonly Cluster _cluster;

    public WorkflowInstanceClient(Cluster cluster, string id)
    {
        _id = id;
        _cluster = cluster;
    }

    /// <summary>
    /// The reply is matched case by case. A bare response is returned as is. A GrainResponseMessage
    /// is unwrapped by casting its ResponseMessage, which throws InvalidCastException if it holds
    /// another type. A GrainErrorResponse becomes an Exception carrying the remote text. A null
    /// reply yields null, and any other type raises NotSupportedException.
    /// </summary>
    public async Task<ProtoCreateWorkflowInstanceResponse> Create(ProtoCreateWorkflowInstanceRequest request, CancellationToken ct)
    {
        // Index 0 must match the (0, ProtoCreateWorkflowInstanceRequest) case in
        // WorkflowInstanceActor.
        var m = new GrainRequestMessage(0, request);
        // The reply is requested as object so that both wrapped and bare replies, and error
        // replies, can be told apart below.
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            ProtoCreateWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoCreateWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    /// <summary>
    /// Same as the overload above, except that the request goes out through the given sender
    /// context.
    /// </summary>
    public async Task<ProtoCreateWorkflowInstanceResponse> Create(ProtoCreateWorkflowInstanceRequest request, ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(0, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            ProtoCreateWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoCreateWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoRunWorkflowInstanceResponse> Run(ProtoRunWorkflowInstanceRequest request, CancellationToken ct)
    {
        // Index 1 pairs with the Run case in the actor.
        var m = new GrainRequestMessage(1, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            ProtoRunWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoRunWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoRunWorkflowInstanceResponse> Run(ProtoRunWorkflowInstanceRequest request, ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(1, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            ProtoRunWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoRunWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoRunWorkflowInstanceResponse> CreateAndRun(ProtoCreateAndRunWorkflowInstanceRequest request, CancellationToken ct)
    {
        // Index 2 pairs with the CreateAndRun case, and the reply type is the one Run uses.
        var m = new GrainRequestMessage(2, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            ProtoRunWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoRunWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoRunWorkflowInstanceResponse> CreateAndRun(ProtoCreateAndRunWorkflowInstanceRequest request, ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(2, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            ProtoRunWorkflowInstanceResponse r => r,
            GrainResponseMessage grainResponse => (ProtoRunWorkflowInstanceResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    /// <summary>
    /// Sends index 3 with a null payload, which the actor's (3, _) case accepts. An Empty reply or
    /// any GrainResponseMessage becomes Nothing.Instance without the wrapped content being looked
    /// at. Errors and a null reply are handled as in Create.
    /// </summary>
    public async Task<Empty> Stop(CancellationToken ct)
    {
        var m = new GrainRequestMessage(3, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    /// <summary>
    /// Same as the Stop overload above, sent through the given sender context.
    /// </summary>
    public async Task<Empty> Stop(ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(3, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<Empty> Cancel(CancellationToken ct)
    {
        // Index 4 with no payload. The reply is handled as in Stop.
        var m = new GrainRequestMessage(4, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<Empty> Cancel(ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(4, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoExportWorkflowStateResponse> ExportState(CancellationToken ct)
    {
        // Index 5 with no payload. The result comes back wrapped and is cast as in Create.
        var m = new GrainRequestMessage(5, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            ProtoExportWorkflowStateResponse r => r,
            GrainResponseMessage grainResponse => (ProtoExportWorkflowStateResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<ProtoExportWorkflowStateResponse> ExportState(ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(5, null);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            ProtoExportWorkflowStateResponse r => r,
            GrainResponseMessage grainResponse => (ProtoExportWorkflowStateResponse) grainResponse.ResponseMessage,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<Empty> ImportState(ProtoImportWorkflowStateRequest request, CancellationToken ct)
    {
        // Index 6 carries the state to import. Only success or failure comes back, handled as in
        // Stop.
        var m = new GrainRequestMessage(6, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }

    public async Task<Empty> ImportState(ProtoImportWorkflowStateRequest request, ISenderContext context, CancellationToken ct)
    {
        var m = new GrainRequestMessage(6, request);
        var res = await _cluster.RequestAsync<object>(_id, "Elsa.ProtoActor.ProtoBuf.WorkflowInstance", m, context, ct);
        return res switch
        {
            Empty => Nothing.Instance,
            GrainResponseMessage => Nothing.Instance,
            GrainErrorResponse grainErrorResponse => throw new Exception(grainErrorResponse.Err),
            null => default,
            _ => throw new NotSupportedException($"Unknown response type {res.GetType().FullName}")
        };
    }
}

/// <summary>
/// Receiving side of WorkflowInstanceClient: creates the inner WorkflowInstanceBase when started and
/// dispatches each GrainRequestMessage on its method index, in the order the client documents.
/// </summary>
public class WorkflowInstanceActor : IActor
{
    /// <summary>
    /// Called once per Started message with the context and the cluster identity. It decides which
    /// WorkflowInstanceBase serves this activation.
    /// </summary>
    private readonly Func<IContext, ClusterIdentity, WorkflowInstanceBase> _innerFactory;
    /// <summary>
    /// Stays null until Started has been handled. The later branches dereference it with ! on that
    /// assumption.
    /// </summary>
    private WorkflowInstanceBase? _inner;
    /// <summary>
    /// Stored so that the Respond and OnError helpers, which the handlers call back into, can reply
    /// through it.
    /// </summary>
    private IContext? _context;

    public WorkflowInstanceActor(Func<IContext, ClusterIdentity, WorkflowInstanceBase> innerFactory)
    {
        _innerFactory = innerFactory;
    }

    public async Task ReceiveAsync(IContext context)
    {
        switch (context.Message)
        {
            case Started:
                _context = context;
                // The ! assumes the actor was spawned as a cluster grain, so a cluster identity is
                // present.
                _inner = _innerFactory(context, context.ClusterIdentity()!);
                await _inner.OnStarted();
                break;
            case Stopping:
                await _inner!.OnStopping();
                break;
            case Stopped:
                await _inner!.OnStopped();
                break;
            // The positional pattern splits the message into its method index and its payload,
            // which may be null.
            case GrainRequestMessage(var methodIndex, var r):
                // A request whose message is not of the type its index expects falls through to the
                // error reply, as does an index out of range.
                switch (methodIndex, r)
                {
                    case (0, ProtoCreateWorkflowInstanceRequest request):
                        await _inner!.Create(request, Respond, OnError);
                        break;
                    case (1, ProtoRunWorkflowInstanceRequest request):
                        await _inner!.Run(request, Respond, OnError);
                        break;
                    case (2, ProtoCreateAndRunWorkflowInstanceRequest request):
                        await _inner!.CreateAndRun(request, Respond, OnError);
                        break;
                    // Indices 3, 4 and 5 accept any payload, null included, because the client
                    // sends none for them.
                    case (3, _):
                        await _inner!.Stop(Respond, OnError);
                        break;
                    case (4, _):
                        await _inner!.Cancel(Respond, OnError);
                        break;
                    case (5, _):
                        await _inner!.ExportState(Respond, OnError);
                        break;
                    case (6, ProtoImportWorkflowStateRequest request):
                        await _inner!.ImportState(request, Respond, OnError);
                        break;
                    // Sends an error reply rather than staying silent, so the caller's pending
                    // request ends with an Exception instead of waiting. With a null payload the
                    // type name in the text is empty.
                    default:
                        OnError($"Invalid request {r?.GetType().Name} for method index {methodIndex}");
                        break;
                }
                break;
            // Every other message, including system messages not matched above, goes to the inner
            // OnReceive.
            default:
                await _inner!.OnReceive();
                break;
        }
    }

    /// <summary>
    /// Used when a handler expects an Action of a response type. For example, Create passes this as
    /// Action&lt;ProtoCreateWorkflowInstanceResponse&gt;, so T is that type, and the wrapped result
    /// is what the client casts back.
    /// </summary>
    private void Respond<T>(T response) where T : IMessage => _context!.Respond(new GrainResponseMessage(response));

    /// <summary>
    /// The no-result reply for Stop, Cancel and ImportState. The client maps any
    /// GrainResponseMessage for those calls to Nothing.Instance.
    /// </summary>
    private void Respond() => _context!.Respond(new GrainResponseMessage(Nothing.Instance));

    /// <summary>
    /// The error string travels in Err, and WorkflowInstanceClient throws it as new Exception(Err).
    /// </summary>
    private void OnError(string error) => _context!.Respond(new GrainErrorResponse { Err = error });
}
