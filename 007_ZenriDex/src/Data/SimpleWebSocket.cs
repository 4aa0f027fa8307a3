/*
 * Wraps a ClientWebSocket so that outgoing text messages go through a queue drained by one
 * background send loop, while a background receive loop rebuilds incoming messages and passes them
 * to a callback. ConnectAsync creates the socket, the queue and a cancellation source, then starts
 * both loops. SendAsync only enqueues a WebSocketRequest and waits on its TaskCompletionSource,
 * which the send loop completes or faults. CloseAsync tears down in a fixed order: close output,
 * wait for the receive loop, cancel and wait for the send loop, fail leftover requests, dispose,
 * raise Closed. A one-slot semaphore keeps connect and close from running at the same time.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Nito.AsyncEx;
using ZenriDex;

namespace ZenriDex.Data
{
    /// <summary>
    /// Task helpers: a timeout race and continuations that pass the antecedent's cancellation or
    /// fault through unchanged.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Races the task against a delay; if the delay finishes first a TimeoutException is thrown
        /// but the task itself keeps running. For example, with a 100 ms delay and a task that
        /// takes 300 ms, the caller gets TimeoutException after about 100 ms. If the task wins,
        /// awaiting it returns its result or rethrows its own exception.
        /// </summary>
        public static async Task<TResult> CancelAfter<TResult>(this Task<TResult> task, int millisecondsDelay)
        {
            var completedTask = await Task.WhenAny(task, Task.Delay(millisecondsDelay));
            if (task == completedTask)
                return await task;
            throw new TimeoutException();
        }
        /// <summary>
        /// continuationFunction runs only when the antecedent ran to completion; a canceled or
        /// faulted antecedent produces a canceled or faulted result task without calling it. The
        /// lambda returns a Task, and Unwrap turns the resulting Task&lt;Task&lt;TNewResult&gt;&gt;
        /// into a plain Task&lt;TNewResult&gt;. An exception thrown by continuationFunction faults
        /// the outer task, and Unwrap carries that fault through.
        /// </summary>
        public static Task<TNewResult> ContinueWithAndPreserve<TResult, TNewResult>(
    this Task<TResult> task,
    Func<Task<TResult>, TNewResult> continuationFunction) =>
    task.ContinueWith(t =>
    {
        var tcs = new TaskCompletionSource<TNewResult>();

    switch (task.Status)
        {
            case TaskStatus.Canceled: tcs.SetCanceled(); break;
            // Passing InnerExceptions rather than the AggregateException keeps the original
            // exceptions, so awaiting the result rethrows the first original exception, not a
            // nested aggregate.
            case TaskStatus.Faulted: tcs.SetException(t.Exception.InnerExceptions); break;
            case TaskStatus.RanToCompletion: tcs.SetResult(continuationFunction(t)); break;
        }

        return tcs.Task;
    }).Unwrap();

/// <summary>
/// If cancellationToken is canceled before the continuation starts, the switch never runs and the
/// returned task is canceled, whatever the antecedent's outcome.
/// </summary>
public static Task<TNewResult> ContinueWithAndPreserve<TResult, TNewResult>(
    this Task<TResult> task,
    Func<Task<TResult>, TNewResult> continuationFunction,
    CancellationToken cancellationToken) =>
    task.ContinueWith(t =>
    {
        var tcs = new TaskCompletionSource<TNewResult>();

        switch (task.Status)
        {
            case TaskStatus.Canceled: tcs.SetCanceled(); break;
            case TaskStatus.Faulted: tcs.SetException(t.Exception.InnerExceptions); break;
            case TaskStatus.RanToCompletion: tcs.SetResult(continuationFunction(t)); break;
        }

        return tcs.Task;
    }, cancellationToken).Unwrap();

/// <summary>
/// Same pass-through, with options controlling when the continuation runs; an option such as
/// OnlyOnRanToCompletion cancels the continuation itself when the antecedent fails, so the failure
/// shows up as cancellation.
/// </summary>
public static Task<TNewResult> ContinueWithAndPreserve<TResult, TNewResult>(
    this Task<TResult> task,
    Func<Task<TResult>, TNewResult> continuationFunction,
    TaskContinuationOptions continuationOptions) =>
    task.ContinueWith(t =>
    {
        var tcs = new TaskCompletionSource<TNewResult>();

        switch (task.Status)
        {
            case TaskStatus.Canceled: tcs.SetCanceled(); break;
            case TaskStatus.Faulted: tcs.SetException(t.Exception.InnerExceptions); break;
            case TaskStatus.RanToCompletion: tcs.SetResult(continuationFunction(t)); break;
        }

        return tcs.Task;
    }, continuationOptions).Unwrap();

/// <summary>
/// Same pass-through, with continuationFunction run on the given scheduler.
/// </summary>
public static Task<TNewResult> ContinueWithAndPreserve<TResult, TNewResult>(
    this Task<TResult> task,
    Func<Task<TResult>, TNewResult> continuationFunction,
    TaskScheduler scheduler) =>
    task.ContinueWith(t =>
    {
        var tcs = new TaskCompletionSource<TNewResult>();

        switch (task.Status)
        {
            case TaskStatus.Canceled: tcs.SetCanceled(); break;
            case TaskStatus.Faulted: tcs.SetException(t.Exception.InnerExceptions); break;
            case TaskStatus.RanToCompletion: tcs.SetResult(continuationFunction(t)); break;
        }

        return tcs.Task;
    }, scheduler).Unwrap();

/// <summary>
/// Combines the token, options and scheduler of the overloads above in one call.
/// </summary>
public static Task<TNewResult> ContinueWithAndPreserveState<TResult, TNewResult>(
    this Task<TResult> task,
    Func<Task<TResult>, TNewResult> continuationFunction,
    CancellationToken cancellationToken,
    TaskContinuationOptions continuationOptions,
    TaskScheduler scheduler) =>
    task.ContinueWith(t =>
    {
        var tcs = new TaskCompletionSource<TNewResult>();

        switch (task.Status)
        {
            case TaskStatus.Canceled: tcs.SetCanceled(); break;
            case TaskStatus.Faulted: tcs.SetException(t.Exception.InnerExceptions); break;
            case TaskStatus.RanToCompletion: tcs.SetResult(continuationFunction(t)); break;
        }

        return tcs.Task;
    }, cancellationToken, continuationOptions, scheduler).Unwrap();
    }

    /// <summary>
    /// One queued outgoing text message plus the completion source its sender awaits; the send loop
    /// uses CancellationToken for this one send only.
    /// </summary>
    public class WebSocketRequest
    {
        public WebSocketRequest(string request, TaskCompletionSource<object> task,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            Request = request;
            Task = task;
            CancellationToken = cancellationToken;
        }

        public CancellationToken CancellationToken { get; }
        /// <summary>
        /// Local time taken when the request object is built.
        /// </summary>
        public DateTime Time { get; } = DateTime.Now;
        public string Request { get; }
        public TaskCompletionSource<object> Task { get; }
    }


   
        /// <summary>
        /// Reports a closed connection or a failed send; send failures keep the underlying
        /// exception as the inner exception.
        /// </summary>
        public class WebSocketApiException : Exception
        {
            public WebSocketApiException()
            {
            }

            public WebSocketApiException(string message) : base(message)
            {
            }

            public WebSocketApiException(string message, Exception innerException) : base(message, innerException)
            {
            }
        }
        public class WebSocketHandler : IWebSocketHandler
        {
            public WebSocketHandler(ILogger<WebSocketHandler> logger)
            {

                Logger = logger;
            }

            /// <summary>
            /// One slot, so ConnectAsync and CloseAsync cannot interleave their setup and teardown
            /// of WebSocket, SendBuffer and the two loop tasks.
            /// </summary>
            protected SemaphoreSlim ConnectionSemaphore { get; } = new SemaphoreSlim(1, 1);

            /// <summary>
            /// Raised at the end of CloseAsync, after the socket is disposed.
            /// </summary>
            public event EventHandler<ClosedEventArgs> Closed;

            /// <summary>
            /// Called with the result of the last fragment read and the full reassembled message
            /// bytes; close frames are passed to it as well.
            /// </summary>
            public Action<WebSocketReceiveResult, byte[]> HandleMessage { get; set; }
            /// <summary>
            /// Called on the new socket's options before it connects, the only point where they can
            /// still be changed.
            /// </summary>
            public Action<ClientWebSocketOptions> OnClientWebSocketOptionsConfigure { get; set; }
            protected ILogger<WebSocketHandler> Logger { get; }

            /// <summary>
            /// Canceled by CloseAsync to stop the send loop; null while not connected.
            /// </summary>
            protected CancellationTokenSource SendAsyncCancellationTokenSource { get; set; }

            /// <summary>
            /// Created on connect and set to null on close.
            /// </summary>
            protected AsyncQueue<WebSocketRequest> SendBuffer { get; set; }

            protected Task TaskReceive { get; set; }

            protected Task TaskSend { get; set; }

            protected ClientWebSocket WebSocket { get; set; }

            /// <summary>
            /// Does nothing when no socket exists, so repeated calls are harmless.
            /// </summary>
            public virtual async Task CloseAsync(CancellationToken token = default(CancellationToken))
            {
                await ConnectionSemaphore.WaitAsync(token);
                try
                {
                    Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler),
                        nameof(CloseAsync));
                    if (WebSocket != null)
                    {
                        // Aborted is read before closing because CloseOutputAsync changes the
                        // state; it is true when the socket was already aborted or the peer had
                        // already sent its close frame.
                        var closedEventArgs = new ClosedEventArgs
                        {
                            Aborted = WebSocket.State == WebSocketState.Aborted ||
                                      WebSocket.State == WebSocketState.CloseReceived
                        };

                        await CloseWebSocketAsync(token);

                        // After CloseOutputAsync the state is CloseSent, which the receive loop
                        // still accepts, so this wait lasts until the peer's close frame arrives
                        // or a read fails.
                        await AwaitReceiveTask();

                        // Cancellation ends the send loop's pending dequeue so the wait below can
                        // finish.
                        SendAsyncCancellationTokenSource?.Cancel();

                        await AwaitSendTask();

                        // The requests still queued are not sent: their senders get the failure rather than wait forever
                        // (a cancelled dequeue returns what is queued, then throws).
                        while (true)
                        {
                            WebSocketRequest request;
                            try
                            {
                                // An already-canceled token makes the dequeue return without
                                // waiting.
                                request = await SendBuffer.DequeueAsync(new CancellationToken(true));
                            }
                            catch (OperationCanceledException)
                            {
                                break;
                            }
                            // The failure reaches the caller of SendAsync, which is awaiting this
                            // completion source.
                            request.Task.TrySetException(new WebSocketApiException("Web socket connection is closed"));
                        }

                        // With these cleared and the socket disposed, a later SendAsync fails its
                        // state check and a later ConnectAsync builds everything anew.
                        SendBuffer = null;
                        SendAsyncCancellationTokenSource = null;

                        DisposeWebSocket();

                        Closed?.Invoke(this, closedEventArgs);

                        Logger.LogInformation("Closed connection to web socket");
                    }
                }
                catch (Exception exception)
                {
                    // Logged and rethrown; the finally block still releases the semaphore so a
                    // later connect or close is not blocked.
                    Logger.LogWarning(exception, "An exception occured while trying to disconnect from web socket");
                    throw;
                }
                finally
                {
                    ConnectionSemaphore.Release();
                }
            }

            /// <summary>
            /// Runs on the thread pool. When a socket already exists it does nothing, even for a
            /// different url. On failure the socket is disposed and set to null, so a retry starts
            /// from a fresh ClientWebSocket.
            /// </summary>
            public virtual Task ConnectAsync(Uri url, CancellationToken cancellationToken = default(CancellationToken))
            {
                return Task.Run(async () =>
                {
                    await ConnectionSemaphore.WaitAsync(cancellationToken);
                    try
                    {
                        Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler),
                            nameof(ConnectAsync));

                        if (WebSocket == null)
                        {
                            WebSocket = new ClientWebSocket();
                            OnClientWebSocketOptionsConfigure?.Invoke(WebSocket.Options);

                            await WebSocket.ConnectAsync(url, cancellationToken.CancelAfter(5000));




                            Logger.LogInformation("Successfully connected to web socket {" + Names.Url + "}",
                                url.ToString());

                            // Created only after the connection succeeds, and before the loops
                            // start, because both loops read them.
                            SendBuffer = new AsyncQueue<WebSocketRequest>();
                            SendAsyncCancellationTokenSource = new CancellationTokenSource();

                            // Both loops start without being awaited; keeping their tasks lets
                            // CloseAsync wait for them.
                            TaskReceive = ReceiveAsync();
                            TaskSend = SendAsync(SendAsyncCancellationTokenSource.Token);
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.LogWarning(exception, "An exception occured while trying to connect to web socket");
                        DisposeWebSocket();
                        throw;
                    }
                    finally
                    {
                        ConnectionSemaphore.Release();
                    }
                });
            }

            /// <summary>
            /// Returns only once the send loop has written the message or failed. A socket that is
            /// not Open is reported at once. The token is used both for enqueuing and, through the
            /// request, for the send itself. Any failure, including cancellation, reaches the
            /// caller as WebSocketApiException with the cause inside.
            /// </summary>
            public virtual async Task SendAsync(string request, CancellationToken cancellationToken = default(CancellationToken))
            {
                Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler), nameof(SendAsync));

                if (WebSocket?.State != WebSocketState.Open)
                {
                    throw new WebSocketApiException("Web socket connection is closed");
                }

                var taskCompletionSource = new TaskCompletionSource<object>();
                await SendBuffer.EnqueueAsync(new WebSocketRequest(request, taskCompletionSource, cancellationToken),
                    cancellationToken);

                try
                {
                    await taskCompletionSource.Task;
                }
                catch (Exception exception)
                {
                    throw new WebSocketApiException("Couldn't send message", exception);
                }
            }

            /// <summary>
            /// Exceptions from the receive loop are logged, not rethrown, so CloseAsync can
            /// continue its teardown; the task is cleared in every case.
            /// </summary>
            protected virtual async Task AwaitReceiveTask()
            {
                try
                {
                    Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler),
                        nameof(AwaitReceiveTask));

                    if (TaskReceive != null)
                    {
                        Logger.LogDebug("Awaiting TaskReceive");
                        await TaskReceive;
                    }
                }
                catch (Exception exception)
                {
                    Logger.LogInformation(exception, "An exception occured while awaiting TaskReceive");
                }
                finally
                {
                    TaskReceive = null;
                }
            }

            /// <summary>
            /// Same as AwaitReceiveTask, for the send loop.
            /// </summary>
            protected virtual async Task AwaitSendTask()
            {
                try
                {
                    Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler),
                        nameof(AwaitSendTask));

                    if (TaskSend != null)
                    {
                        Logger.LogDebug("Awaiting TaskSend");
                        await TaskSend;
                    }
                }
                catch (Exception exception)
                {
                    Logger.LogInformation(exception, "An exception occured while awaiting TaskSend");
                }
                finally
                {
                    TaskSend = null;
                }
            }

            /// <summary>
            /// CloseOutputAsync sends a close frame without waiting for the peer's reply, which the
            /// receive loop reads. It is skipped unless the socket is Open. Errors are logged and
            /// swallowed.
            /// </summary>
            protected virtual async Task CloseWebSocketAsync(CancellationToken cancellationToken)
            {
                try
                {
                    Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler),
                        nameof(CloseWebSocketAsync));

                    if (WebSocket != null && (WebSocket.State == WebSocketState.Open))
                    {
                        Logger.LogDebug("Calling {" + Names.ClassName + "}::{" + Names.FunctionName + "}", "ClientWebSocket", nameof(WebSocket.CloseOutputAsync));
                        await WebSocket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, String.Empty, cancellationToken);
                    }



                }
                catch (Exception exception)
                {
                    Logger.LogInformation(exception, "An exception occured while calling WebSocket.CloseAsync");
                }
            }

            /// <summary>
            /// With no socket this only leaves WebSocket null.
            /// </summary>
            protected virtual void DisposeWebSocket()
            {
                Logger.LogDebug("Executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(WebSocketHandler), nameof(DisposeWebSocket));
                WebSocket?.Dispose();
                WebSocket = null;
            }

            /// <summary>
            /// Reads whole messages into a 1024-byte buffer, appending each fragment to a memory
            /// stream until EndOfMessage. For example, a 2500-byte message arrives as reads of
            /// 1024, 1024 and 452 bytes and is handed on as one 2500-byte array, with the result of
            /// the last read. The loop also runs in CloseSent, so the peer's close reply is still
            /// read after CloseOutputAsync.
            /// </summary>
            protected virtual async Task ReceiveAsync()
            {
                var buffer = new ArraySegment<byte>(new byte[1024]);
                var ms = new System.IO.MemoryStream();

                while (WebSocket?.State == WebSocketState.Open || WebSocket?.State == WebSocketState.CloseSent)
                {
                    // Resets the stream for each message while keeping its allocated storage.
                    ms.Position = 0;
                    ms.SetLength(0);
                    WebSocketReceiveResult result;

                    do
                    {
                        try
                        {
                            // No token is passed, so only a socket state change or a failed read
                            // ends the loop.
                            result = await WebSocket.ReceiveAsync(buffer, CancellationToken.None);
                            
                        }
                        catch (Exception exception)
                        {
                            
                            Logger.LogWarning(exception,
                                "Exception occured while executing {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(ClientWebSocket),
                                nameof(WebSocket.ReceiveAsync));
                            // A failed read starts teardown and leaves the loop at once.
                            CloseAsync();
                            return;
                        }

                        ms.Write(buffer.Array, buffer.Offset, result.Count);
                    } while (!result.EndOfMessage);

                    var res = ms.ToArray();

                    try
                    {
                        // Handler exceptions are logged and do not stop the loop.
                        HandleMessage?.Invoke(result, res);
                    }
                    catch (Exception exception)
                    {
                        Logger.LogWarning(exception, "Unhandled exception occured while handling message");
                    }

                    // The handler sees the close frame first. CloseAsync is then started, and the
                    // socket's new state ends the loop.
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        CloseAsync();
                    }
                }
            }

            /// <summary>
            /// Dequeues one request at a time, so only one send is ever outstanding on the
            /// ClientWebSocket, which allows just one at a time. Each message goes out as UTF-8 in
            /// a single text frame marked as end of message.
            /// </summary>
            protected virtual async Task SendAsync(CancellationToken cancellationToken)
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    WebSocketRequest request;
                    try
                    {
                        request = await SendBuffer.DequeueAsync(cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }

                    try
                    {
                        Logger.LogDebug("Calling {" + Names.ClassName + "}::{" + Names.FunctionName + "}", nameof(ClientWebSocket),
                            nameof(WebSocket.SendAsync));
                        await WebSocket.SendAsync(
                            new ArraySegment<byte>(Encoding.UTF8.GetBytes(request.Request)),
                            WebSocketMessageType.Text, true, request.CancellationToken.Link(cancellationToken));
                        // Completes the await inside the public SendAsync.
                        request.Task.SetResult(null);
                    }
                    catch (Exception exception)
                    {
                        // A failure affects only this request; the loop moves on to the next one.
                        request.Task.SetException(new WebSocketApiException("Couldn't send message", exception));
                    }
                }
            }
        }
    }
