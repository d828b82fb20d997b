/*
 * Runs both ends of the updater-service pipe protocol in one process. It first initialises
 * reconnect-session support from the first argument, then joins a server and a client on the same
 * pipe name. The client sends an install request built from the other two arguments, and the
 * server answers whether that file exists. Each message travels as one JSON line.
 */
using System;
using System.IO;
using System.IO.Pipes;
using FastConnectAPISupport;
using Newtonsoft.Json;
using UpdaterServiceUtility.Models;

public static class Program
{
    public static void Main(string[] args)
    {
        FastConnectSupport.InitialiseFcIsReconnectInProgressSessionSupport(int.Parse(args[0]));

        using (var service = new NamedPipeServerStream(Constants.UpdaterServicePipeName))
        using (var client = new NamedPipeClientStream(Constants.UpdaterServicePipeName))
        {
            // The server wait starts asynchronously because Connect blocks until a server is
            // listening, so waiting synchronously first would stall this single thread.
            var connecting = service.WaitForConnectionAsync();
            client.Connect();
            connecting.Wait();

            Send(client, new UpdateMessage { MessageType = MessageType.InstallUpdate, UpdateFilePath = args[1], UpdateFileHash = args[2] });
            var update = Receive<UpdateMessage>(service);
            Console.WriteLine("Service received {0}: {1} {2}", update.MessageType, update.UpdateFilePath, update.UpdateFileHash);

            Send(service, new InstallationMessage { MessageType = MessageType.InstallationStatus, IsInstallationTriggered = File.Exists(update.UpdateFilePath) });
            var installation = Receive<InstallationMessage>(client);
            Console.WriteLine("Client received {0}: IsInstallationTriggered {1}", installation.MessageType, installation.IsInstallationTriggered);
        }
    }

    static void Send(PipeStream pipe, NamedPipeMessage message)
    {
        // AutoFlush pushes the line into the pipe at once so the other end's ReadLine can return.
        new StreamWriter(pipe) { AutoFlush = true }.WriteLine(JsonConvert.SerializeObject(message));
    }

    static T Receive<T>(PipeStream pipe)
    {
        return JsonConvert.DeserializeObject<T>(new StreamReader(pipe).ReadLine());
    }
}
