// Stand-in for the cross-promotion server that passTextureWWW fetches from: it serves the files in
// files/ by their names on a loopback port (first argument, default 8089). Pointed at by
// http_proxy, it answers for the fixed promo host, whose request lines then name the whole URL.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.FileProviders;

WebApplication app = WebApplication.Create();
app.UseStaticFiles(new StaticFileOptions
{
	FileProvider = new PhysicalFileProvider(Path.Combine(AppContext.BaseDirectory, "files")),
	ServeUnknownFileTypes = true
});
app.Run("http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8089"));
