/*
 * Runs the program's drop-to-rename flow against a translation service process and checks the
 * names left on disk. The stand_in fixture picks a free loopback port, starts translate_stub.exe
 * under Mono on it and kills it on Dispose. xUnit builds one stand_in for the class and hands it
 * to the translation_tests constructor. Each test passes a port to run, points http_proxy at it,
 * builds a folder, sets options by control name, drops a path on the form and compares the
 * resulting names.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static taki_rename.Tests.program;

namespace taki_rename.Tests
{
    /// <summary>
    /// Starts the translation stand-in of stubs/ under Mono on a free loopback port, as the README
    /// does, and stops it after the tests.
    /// </summary>
    public class stand_in : IDisposable
    {
        /// <summary>
        /// Chosen once per fixture, so every test in the class reaches the same process on the same
        /// port.
        /// </summary>
        public readonly int port = free_port();
        readonly Process process;

        public stand_in()
        {
            // UseShellExecute must be false for standard output to be redirected, and redirection
            // is what lets the constructor read the process's output.
            process = Process.Start(new ProcessStartInfo("mono", "translate_stub.exe " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process writes its first line, so no test sends a request before
            // the process has produced output.
            process.StandardOutput.ReadLine();
        }

        public static int free_port()
        {
            // Port 0 lets the operating system assign an unused port, which is read back and then
            // released by Stop for the caller to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // WaitForExit after Kill makes sure the process has ended before the fixture is
            // finished.
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// The program reaches the service through the proxy that http_proxy names, set before its
    /// first request.
    /// </summary>
    public class translation_tests : IClassFixture<stand_in>
    {
        readonly stand_in service;

        /// <summary>
        /// Receives the shared fixture, so every test here uses the same service.port.
        /// </summary>
        public translation_tests(stand_in service)
        {
            this.service = service;
        }

        [Fact]
        public void japanese_file_names_come_back_in_english()
        {
            run((form, port) =>
            {
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                string dir = folder("猫の写真.txt");
                set(form, "TextBox4=0", "RadioButton37");
                drop(form, dir + "\\猫の写真.txt");
                Assert.Equal(new[] { "cat of photo.txt" }, names(dir));
            }, service.port);
        }

        [Fact]
        public void english_folder_names_come_back_in_japanese()
        {
            run((form, port) =>
            {
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                string dir = folder("summer_trip\\a.txt");
                set(form, "CheckBox6", "RadioButton38");
                drop(form, dir + "\\summer_trip");
                // As in the last test, names is called with true after a folder drop.
                Assert.Equal(new[] { "夏_旅行" }, names(dir, true));
            }, service.port);
        }

        [Fact]
        public void a_reply_without_a_translation_renames_nothing()
        {
            // .bashrc has no name before its extension, so the reply holds an empty translation.
            run((form, port) =>
            {
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                string dir = folder(".bashrc");
                set(form, "TextBox4=0", "RadioButton38");
                drop(form, dir + "\\.bashrc");
                Assert.Equal(new[] { ".bashrc" }, names(dir));
            }, service.port);
        }

        [Fact]
        public void without_a_token_nothing_is_renamed()
        {
            // Nothing answers on this port, so no page and no token come back.
            run((form, port) =>
            {
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
                string dir = folder("写真\\a.txt", "猫.txt");
                set(form, "TextBox4=0", "RadioButton37");
                drop(form, dir + "\\猫.txt");
                // Both the file drop and the later folder drop leave their names unchanged, and
                // the log ends up holding the empty-token message.
                Assert.Equal(new[] { "猫.txt" }, names(dir));
                set(form, "CheckBox6");
                drop(form, dir + "\\写真");
                Assert.Equal(new[] { "写真" }, names(dir, true));
                Assert.Contains("tokenが空です。token取得に失敗しました。", form.TextBox2.Text);
            }, stand_in.free_port());
        }
    }
}
