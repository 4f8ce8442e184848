/*
 * Checks SDK behaviour the app relies on: which HTTP statuses ExecuteAsync lets through, how the
 * server answers signed calls, and the client-side timeout. The status and timeout tests point
 * NorrotecSDK at LoopbackPeer, which answers every request with one fixed status after an optional
 * delay. The signing test makes a user through Steps and calls the AppFixture API URL. Each peer
 * is disposed at the end of its test, which cuts any pending delay short and closes the listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Exceptions;
using RestSharp;
using Xunit;

namespace Norrotec.Tests
{
    /// <summary>
    /// The SDK rules the app rests on, against a loopback HTTP peer and the stand-in server.
    /// </summary>
    public class SdkTests
    {
        /// <summary>
        /// Only 200, 201, 202, 204 and 304 may pass; the other codes, including the 2xx codes 203
        /// and 206, must throw.
        /// </summary>
        [Theory]
        [InlineData(200, true)]
        [InlineData(201, true)]
        [InlineData(202, true)]
        [InlineData(204, true)]
        [InlineData(304, true)]
        [InlineData(203, false)]
        [InlineData(206, false)]
        [InlineData(400, false)]
        [InlineData(401, false)]
        [InlineData(404, false)]
        [InlineData(500, false)]
        public async Task ValidateResponse_PassesOnlyTheListedStatuses(int status, bool passes)
        {
            using (var peer = new LoopbackPeer(status))
            {
                // The key and secret are empty because the peer checks no headers.
                var sdk = new NorrotecSDK("", "", peer.BaseUrl);
                // The call starts before the branch and is then either awaited or handed to
                // ThrowsAsync.
                var call = sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.GET) { Resource = "anything" });
                if (passes)
                {
                    await call;
                }
                else
                {
                    // The async path hands the failure on as the EndpointException itself, as the sync path does.
                    var ex = await Assert.ThrowsAsync<EndpointException>(() => call);
                    // The exception's StatusCode has to be the exact status the peer sent.
                    Assert.Equal((HttpStatusCode)status, ex.StatusCode);
                }
            }
        }

        // The signed call as the stand-in server checks it: the member's own key and secret are accepted; a wrong
        // secret is refused, and so is a call without a secret (the SDK then sends neither header).
        [Theory]
        [InlineData(null, true)]
        [InlineData("wrong-secret", false)]
        [InlineData("", false)]
        public async Task SignedCall_AcceptedOnlyWithTheMembersKeyAndSecret(string secret, bool accepted)
        {
            var user = await Steps.CreateUserAsync();
            var member = await Steps.LoggedInSdkAsync(user);
            // A fresh SDK with the member's own key and either the member's real secret (the null
            // case) or the secret given by the case.
            var call = new NorrotecSDK(member.ApplicationKey, secret ?? member.ApplicationSecret, await AppFixture.ApiUrlAsync()).ProtocolAuthorize.GetSelfAsync();
            if (accepted)
            {
                // An accepted call returns the member's own record, matched by email.
                Assert.Equal(user.Email, (await call).item.email);
                return;
            }
            Assert.Equal(HttpStatusCode.Unauthorized, (await Assert.ThrowsAsync<EndpointException>(() => call)).StatusCode);
        }

        [Fact]
        public async Task SlowServer_TimesOutOnTheClientWith504()
        {
            using (var peer = new LoopbackPeer(200, delay: TimeSpan.FromSeconds(3)))
            {
                // The 300 ms client limit runs out long before the peer's 3-second delay.
                var sdk = new NorrotecSDK("", "", peer.BaseUrl) { AsyncTimeoutMillisecond = 300 };
                var ex = await Assert.ThrowsAsync<EndpointTimeoutException>(
                    () => sdk.ExecuteAsync<ActionResult>(new RestRequestEx(Method.GET) { Resource = "slow" }));
                // The timeout is reported as 504 even though the peer would have answered 200.
                Assert.Equal(HttpStatusCode.GatewayTimeout, ex.StatusCode);
            }
        }

        /// <summary>
        /// An HTTP listener on 127.0.0.1 that answers every request with one status (after an
        /// optional delay).
        /// </summary>
        private sealed class LoopbackPeer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            private readonly CancellationTokenSource stop = new CancellationTokenSource();

            public LoopbackPeer(int status, TimeSpan delay = default)
            {
                // Binding port 0 makes the system pick a free port; the probe is stopped at once
                // so HttpListener can take that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // BaseUrl adds "/api", but the prefix is the root, so any path on the port is
                // answered.
                BaseUrl = $"http://127.0.0.1:{port}/api";
                listener.Prefixes.Add($"http://127.0.0.1:{port}/");
                listener.Start();
                // The answering loop runs in the background; Close in Dispose makes
                // GetContextAsync throw, which ends the loop.
                Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = await listener.GetContextAsync(); } catch { return; }
                        // Cancelling on Dispose ends the delay early and the request is still
                        // answered.
                        try { await Task.Delay(delay, stop.Token); } catch (OperationCanceledException) { }
                        context.Response.StatusCode = status;
                        // 204 and 304 get no body; every other status gets a small JSON body.
                        if (status != 204 && status != 304)
                        {
                            var body = Encoding.UTF8.GetBytes("{\"success\":true}");
                            context.Response.ContentType = "application/json";
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        }
                        // A failed Close is ignored so that one dropped request cannot end the
                        // loop for the next ones.
                        try { context.Response.Close(); } catch { }
                    }
                });
            }

            public string BaseUrl { get; }

            public void Dispose()
            {
                // Cancels first so a pending delay ends, then closes the listener so the loop
                // stops waiting for requests.
                stop.Cancel();
                listener.Close();
            }
        }
    }
}
