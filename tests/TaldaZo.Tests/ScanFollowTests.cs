/*
 * Drives the scan-follow flow end to end. A GET to the local /scanFollow endpoint with member
 * fields must open Frm_ScanFollow, show a QR code and poll the member service until the member is
 * bound, then activate and close. MemberServer becomes the process's default web proxy, so the
 * program's web requests reach it. The test can then record each request and script the reply for
 * each path. Other tests cover host choice by clientType, failed rounds that retry, and the
 * countdown that stops polling.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TaldaZo.Util;
using TaldaZo.View;
using Xunit;

namespace TaldaZo.Tests
{
    public class ScanFollowTests
    {
        /// <summary>
        /// userName is percent-encoded UTF-8, and the label check expects it shown as 张三.
        /// </summary>
        private const string Member = "/scanFollow?userName=%E5%BC%A0%E4%B8%89&userId=u100&userLevel=VIP&userBalance=10&userAward=2";
        /// <summary>
        /// A reply with state 1 marks a round that did not succeed, and des is the reason the
        /// program logs.
        /// </summary>
        private const string NotFound = "{\"state\":1,\"des\":\"未绑定\"}";
        /// <summary>
        /// state 0 marks success.
        /// </summary>
        private const string Ok = "{\"state\":0}";

        [Fact]
        public void ShowsTheCodeForAnUnboundMemberAndClosesOnceActivated()
        {
            App.Clean();
            ClientUtil.uniacid = "1001";
            ClientUtil.gid = "2002";
            bool bound = false;
            // Until bound is set, only the activation path answers Ok and every query answers
            // NotFound, so the program keeps polling.
            using (MemberServer server = new MemberServer(path => path == "/surf/third/active" || bound ? Ok : NotFound))
            using (App app = new App()) {
                // The local endpoint must answer with Ok's JSON itself.
                Assert.Equal(Ok, App.Get(Member));
                Frm_ScanFollow form = App.OpenForm<Frm_ScanFollow>();
                Assert.Equal("请用户 张三 扫码核验", App.Field<Label>(form, "lb_memberName").Text);
                PictureBox picture = App.Field<PictureBox>(form, "pb_showCode");
                // The picture is filled asynchronously, so the test waits for it instead of
                // reading it at once.
                Image code = App.WaitFor(() => picture.Image);
                MemberServer.Request query = server.Requests.First();
                Assert.Equal("api.service-a.example/member/third/query", query.Host + query.Path);
                // The first request is the query: the store's uniacid and gid come first, then the
                // member id, then needBind=1, in exactly this order.
                Assert.Equal(new[] { "uniacid=1001", "gid=2002", "encryptAccount=u100", "needBind=1" }, query.Body.Split('&'));
                // sign must be the MD5 of the time header followed by a fixed suffix.
                Assert.Equal(MemberServer.Md5(query.Time + "SIGN_SALT_PLACEHOLDER"), query.Sign);
                bound = true;
                // Once the service reports the member as bound, the picture is expected to change
                // before the window closes.
                App.WaitFor(() => picture.Image != code);
                App.WaitFor(() => !Application.OpenForms.OfType<Frm_ScanFollow>().Any());
                // The last call must be the activation, and success is logged with the member's
                // name and account.
                Assert.Equal("/surf/third/active", server.Requests.Last().Path);
                Assert.Contains("新接口::激活::成功 -> 姓名：张三 账号：u100", App.Log());
            }
        }

        [Theory]
        [InlineData(1, "www.service-b.example")]
        [InlineData(2, "api.service-c.example")]
        public void ClientTypePicksTheHost(int clientType, string host)
        {
            App.Clean();
            ClientUtil.clientType = clientType;
            using (MemberServer server = new MemberServer(path => NotFound))
            using (App app = new App()) {
                App.Get(Member);
                Assert.Equal(host, App.WaitFor(() => server.Requests.FirstOrDefault()).Host);
            }
        }

        /// <summary>
        /// A null answer makes MemberServer drop the connection, which the program logs as no
        /// response; a state-1 answer logs its des. In every case the window must stay open, and a
        /// second query proves polling continues.
        /// </summary>
        [Theory]
        [InlineData(null, null, "新接口::查询::服务器未响应")]
        [InlineData(Ok, null, "新接口::激活::服务器未响应")]
        [InlineData(Ok, "{\"state\":1,\"des\":\"余额异常\"}", "新接口::激活::失败 -> 余额异常")]
        public void AFailedRoundIsLoggedAndRetriedOnTheNextPoll(string query, string active, string log)
        {
            App.Clean();
            using (MemberServer server = new MemberServer(path => path == "/member/third/query" ? query : active))
            using (App app = new App()) {
                App.Get(Member);
                Frm_ScanFollow form = App.OpenForm<Frm_ScanFollow>();
                App.WaitFor(() => server.Requests.Count(r => r.Path == "/member/third/query") > 1);
                Assert.Contains(log, App.Log());
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void CountdownClosesTheWindowAndClosingStopsThePolling()
        {
            App.Clean();
            using (MemberServer server = new MemberServer(path => NotFound))
            using (App app = new App()) {
                App.Get(Member);
                Frm_ScanFollow form = App.OpenForm<Frm_ScanFollow>();
                // The first countdown title the test sees must read 119 seconds.
                Assert.Equal("用户信息 - 119秒后关闭", App.WaitFor(() => form.Text.Contains("秒后关闭") ? form.Text : null));
                // Setting countExit to 0 on the UI thread skips the rest of the wait, so the form
                // must close within five seconds.
                App.Ui(form, () => form.GetType().GetField("countExit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, 0));
                App.WaitFor(() => !Application.OpenForms.OfType<Frm_ScanFollow>().Any(), 5);
                // No request may arrive in the six seconds after closing, which proves the polling
                // stopped with the form.
                int polls = server.Requests.Count;
                Thread.Sleep(6000);
                Assert.Equal(polls, server.Requests.Count);
            }
        }

        /// <summary>
        /// The member service as the program reaches it: the HTTP proxy of its web requests. It
        /// answers each path with what the test gives, or drops the request where that is null.
        /// </summary>
        private sealed class MemberServer : IDisposable
        {
            /// <summary>
            /// One recorded proxied request.
            /// </summary>
            public class Request
            {
                /// <summary>
                /// Host and Path come from the absolute URI in the request line; Time and Sign come
                /// from the time and sign headers.
                /// </summary>
                public string Host, Path, Body, Time, Sign;
            }

            public readonly ConcurrentQueue<Request> Requests = new ConcurrentQueue<Request>();
            /// <summary>
            /// Port 0 lets the OS choose a free port, which is read back when the proxy is set.
            /// </summary>
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly Func<string, string> answer;
            /// <summary>
            /// The previous default proxy is kept so that Dispose can restore it for later tests.
            /// </summary>
            private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

            public MemberServer(Func<string, string> answer)
            {
                this.answer = answer;
                listener.Start();
                // WebRequest.DefaultWebProxy is process-wide, which is why the assembly turns off
                // parallel tests.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
                // A background thread cannot keep the test process alive after the tests end.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            public static string Md5(string text)
            {
                // The same lowercase hex MD5 as SecureUtil.Md5, computed here without using it.
                return string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }

            private void Serve()
            {
                while (true) {
                    TcpClient client;
                    try {
                        // listener.Stop in Dispose makes AcceptTcpClient throw, which ends this
                        // loop.
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception) {
                        return;
                    }
                    using (client) {
                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                        Uri uri = new Uri(reader.ReadLine().Split(' ')[1]);
                        Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        // Headers are read up to the blank line, and their names compare
                        // case-insensitively.
                        for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine()) {
                            headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                        }
                        // Each request must carry Content-Length, time and sign. The body is read
                        // as ASCII, so its byte count equals its char count, which holds for
                        // percent-escaped form data.
                        char[] body = new char[int.Parse(headers["Content-Length"])];
                        reader.ReadBlock(body, 0, body.Length);
                        Requests.Enqueue(new Request { Host = uri.Host, Path = uri.AbsolutePath, Body = new string(body), Time = headers["time"], Sign = headers["sign"] });
                        string result = answer(uri.AbsolutePath);
                        // On null nothing is written and the using closes the socket, so the
                        // client sees the connection drop.
                        if (result != null) {
                            byte[] data = Encoding.UTF8.GetBytes(result);
                            // An exact Content-Length with Connection: close lets the client read
                            // the whole body without reusing the socket.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(data, 0, data.Length);
                        }
                    }
                }
            }

            public void Dispose()
            {
                listener.Stop();
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
