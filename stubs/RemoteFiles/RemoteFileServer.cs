// Stand-in for the game's remote file servers (the config host, its A/B test, special offer and event files, Neuron's
// config on S3): a GET answers with the text of the file at the URL's path under the folder "RemoteFiles" beside the
// running program (copied from stubs/RemoteFiles), or under $REMOTE_FILES_DIR; a missing file answers HTTP 404.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace RemoteFiles
{
    public static class RemoteFileServer
    {
        public static string Root
        {
            get
            {
                var env = Environment.GetEnvironmentVariable("REMOTE_FILES_DIR");
                return string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "RemoteFiles") : env;
            }
        }

        /// <summary>The answer to a request, for UnityWebRequest.servers: the file's text, or null (404).</summary>
        public static string Get(UnityWebRequest request)
        {
            var file = Path.Combine(Root, Uri.UnescapeDataString(new Uri(request.url).AbsolutePath).TrimStart('/'));
            bool found = request.method == UnityWebRequest.kHttpVerbGET && File.Exists(file);
            Debug.Log($"[RemoteFiles] {(found ? 200 : 404)} {request.method} {request.url}");
            return found ? File.ReadAllText(file) : null;
        }
    }
}
