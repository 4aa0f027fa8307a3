/*
 * Keeps the backend connection up across failures. StartAsync loops until the handler starts: it
 * checks tokens first, waits RetryDelay after socket errors, refreshes tokens after other errors,
 * and shows a reconnecting popup when the retry count reaches the configured limit. Once connected
 * it starts SendKeepAlives, a ping loop that restarts the connection when a ping fails. StopAsync
 * cancels a running start and stops the handler, and a Closed event with Aborted set from the
 * handler starts a reconnect. FaultBackendHandlerSemaphore lets only one start, stop or ping step
 * run at a time.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using ZenriDex.Helper.Extensions;
using ZenriDex.Models.Requests;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Popups;
using Xamarin.Forms;

namespace ZenriDex.Data
{
    public class BackendHandlerRunner
    {
        /// <summary>
        /// Held for a whole StartAsync, including its retry delays, and for each ping, so a ping
        /// never runs during a reconnect.
        /// </summary>
        protected SemaphoreSlim FaultBackendHandlerSemaphore { get; } = new SemaphoreSlim(1, 1);

        /// <summary>
        /// One popup instance, created on first use, so show and close calls refer to the same
        /// page.
        /// </summary>
        protected Lazy<ReconnectingPopupPage> ReconnectingPopupPage { get; } = new Lazy<ReconnectingPopupPage>(() => new ReconnectingPopupPage());

        public BackendHandlerRunner(IBackendSettings backendSettings, IAuthenticationService authenticationService, ISimpleStorage simpleStorage,
            IBackendHandler backendHandler, ILogger<BackendHandlerRunner> logger)
        {
            this.AuthenticationService = authenticationService;
            this.SimpleStorage = simpleStorage;
            this.BackendHandler = backendHandler;
            this.BackendSettings = backendSettings;
            this.Logger = logger;

            // Only a close reported as aborted starts a reconnect, and a stop through
            // StopAsync(CancellationToken) raises Closed with Aborted false. The StartAsync task
            // is not awaited.
            this.BackendHandler.Closed += delegate (object sender, ClosedEventArgs args)
            {
                if (args.Aborted)
                {
                    StartAsync();
                }
            };
        }

        public ILogger<BackendHandlerRunner> Logger { get; }

        protected IAuthenticationService AuthenticationService { get; }
        protected IBackendHandler BackendHandler { get; }
        protected IBackendSettings BackendSettings { get; }
        protected ISimpleStorage SimpleStorage { get; }

        protected Int32 NumberOfRetries { get; set; } = 0;

        protected CancellationTokenSource StartStopCancellationTokenSource { get; set; }

        /// <summary>
        /// Each SendKeepAlives call increments this. A loop whose captured value no longer matches
        /// exits at its next check, so only the newest loop keeps pinging: the loop holding 1 stops
        /// once a restart makes it 2.
        /// </summary>
        private Int32 keepAliveGeneration;

        public async Task SendKeepAlives()
        {
            Int32 generation = Interlocked.Increment(ref keepAliveGeneration);
            while (generation == Volatile.Read(ref keepAliveGeneration))
            {
                try
                {
                    await FaultBackendHandlerSemaphore.WaitAsync();

                    // A stopped handler ends the loop instead of waiting for a reconnect; the next
                    // successful StartAsync begins a new loop.
                    if (this.BackendHandler.IsRunning)
                    {
                        await this.BackendHandler.SendAsync(new KeepAliveRequest { action = "ping" });
                    }
                    else
                    {
                        break;
                    }
                }
                catch
                {
                    // A failed ping while the handler is still marked running starts StopAsync and
                    // then StartAsync after it. StopAsync cancels and then waits on the semaphore,
                    // which the finally below releases after the break.
                    if (this.BackendHandler.IsRunning)
                    {
                        this.StopAsync().ContinueWith(task => StartAsync());
                        break;
                    }
                }
                finally
                {
                    FaultBackendHandlerSemaphore.Release();
                }

                // The delay runs after the semaphore is released, so starts and stops can proceed
                // between pings.
                await Task.Delay(BackendSettings.KeepAliveTimer);
            }
        }

        public async Task StartAsync()
        {
            try
            {
                await this.FaultBackendHandlerSemaphore.WaitAsync();

                if (!this.BackendHandler.IsRunning)
                {
                    // Each start gets a new source, so a StopAsync that cancelled an earlier start
                    // does not cancel this one.
                    this.StartStopCancellationTokenSource = new CancellationTokenSource();
                    CancellationToken cancellationToken = this.StartStopCancellationTokenSource.Token;

                    NumberOfRetries = 0;

                    while (true)
                    {
                        // Because this tests equality, the popup is shown on the attempt where
                        // NumberOfRetries reaches the limit: with RetryCount 3 the first three
                        // attempts run without it and the fourth shows it.
                        if (NumberOfRetries == BackendSettings.AuthenticationSettings.RetryCount)
                        {
                            PopupHelper.ShowPopupIfNotAlreadyOpen(ReconnectingPopupPage.Value);
                        }

                        Int32 actionNumber = 0;

                        try
                        {
                            // Missing or unrefreshable tokens end the loop; EnsureValidTokensAsync
                            // has already asked for sign-in.
                            if (!await EnsureValidTokensAsync(cancellationToken))
                            {
                                return;
                            }

                            await this.BackendHandler.StartAsync(cancellationToken);
                            MessagingCenter.Send<Object>(this, Constants.BackendConnection.CONNECTED_EVENT);
                            PopupHelper.ClosePopup(ReconnectingPopupPage.Value);
                            // Not awaited, so the ping loop runs in the background while this
                            // method releases the semaphore.
                            SendKeepAlives();
                            break;
                        }
                        catch (Exception ex) when (ex.Flatten().OfType<SocketException>().Any())
                        {
                            // When Flatten's result holds a SocketException, only a delay follows
                            // and the tokens are left alone.
                            actionNumber = 1;
                        }
                        catch
                        {
                            // Any other failure leads to a token refresh before the delay; a
                            // failed refresh asks for sign-in and ends the loop.
                            actionNumber = 2;
                        }

                        switch (actionNumber)
                        {
                            case 1:
                                try
                                {
                                    // Cancellation from StopAsync ends the delay early and the
                                    // method returns.
                                    await Task.Delay(BackendSettings.AuthenticationSettings.RetryDelay, cancellationToken);
                                }
                                catch (OperationCanceledException)
                                {
                                    return;
                                }
                                break;
                            case 2:
                                if (!await AuthenticationService.TryRefreshTokensAsync(cancellationToken))
                                {
                                    MessagingCenter.Send<Object>(this, "RequestAuthenticationEvent");
                                    PopupHelper.ClosePopup(ReconnectingPopupPage.Value);
                                    return;
                                }
                                try
                                {
                                    await Task.Delay(BackendSettings.AuthenticationSettings.RetryDelay, cancellationToken);
                                }
                                catch (OperationCanceledException)
                                {
                                    return;
                                }
                                break;
                        }

                        Logger.LogDebug($"Retry no. {++NumberOfRetries}");
                        // Retrying stops if the handler was started elsewhere or this start was
                        // cancelled.
                        if (this.BackendHandler.IsRunning || cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers that don't await this task
                // see no failure.
                Helper.Helper.Log("BackendHandlerRunner.StartAsync: " + (ex.ToString()));
            }
            finally
            {
                this.FaultBackendHandlerSemaphore.Release();
            }
        }

        public async Task StopAsync()
        {
            try
            {
                // Cancelling before taking the semaphore ends a start that is sitting in a retry
                // delay. That start holds the semaphore, so without the cancel this wait would
                // stay blocked.
                StartStopCancellationTokenSource?.Cancel();
                await FaultBackendHandlerSemaphore?.WaitAsync();

                if (BackendHandler != null && this.BackendHandler.IsRunning)
                {
                    await this.BackendHandler?.StopAsync();
                }
            }
            catch
            {
                // Intentionally ignored
            }
            finally
            {
                FaultBackendHandlerSemaphore?.Release();
            }
        }

        /// <summary>
        /// Returns true when the token is valid or was refreshed. When the refresh token is invalid
        /// or the refresh fails, it requests sign-in, closes the popup and returns false.
        /// </summary>
        public async Task<Boolean> EnsureValidTokensAsync(CancellationToken cancellationToken)
        {
            if (!await this.AuthenticationService.IsTokenValidAsync())
            {
                Logger.LogInformation("Token is invalid or missing");

                if (!await this.AuthenticationService.IsRefreshTokenValidAsync())
                {
                    Logger.LogInformation("RefreshToken is invalid or missing");
                    MessagingCenter.Send<Object>(this, "RequestAuthenticationEvent");
                    PopupHelper.ClosePopup(ReconnectingPopupPage.Value);
                    return false;
                }
                else if (!(await AuthenticationService.TryRefreshTokensAsync(cancellationToken)))
                {
                    Logger.LogWarning("Couldn't refresh tokens");
                    MessagingCenter.Send<Object>(this, "RequestAuthenticationEvent");
                    PopupHelper.ClosePopup(ReconnectingPopupPage.Value);
                    return false;
                }
            }

            return true;
        }
    }
}
