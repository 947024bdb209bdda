/*
 * Keeps file bytes in the current user's session under numeric ids and writes them back out as
 * HTTP responses. AddFile stores a packet and returns its id, which DownloadFile or RetrieveFile
 * later look up in the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Management;

namespace bravator.Helpers
{
  public class FilePacket
  {
      public string ContentType { get; set; }
      public string FileName { get; set; }
      public byte[] FileData { get; set; }
  }

  public class FileManager
  {
      private FileManager(){}

      /// <summary>
      /// Created on first read, so it needs HttpContext.Current with session state enabled; each
      /// session has its own dictionary.
      /// </summary>
      private static Dictionary<long, FilePacket> store
      {
          get {
              if (HttpContext.Current.Session["appFileStore"] == null)
                HttpContext.Current.Session["appFileStore"] = new Dictionary<long, FilePacket>();

              return HttpContext.Current.Session["appFileStore"] as Dictionary<long, FilePacket>;
          }
      }

      private static long generateId()
      {
          // Whole seconds since DateTime.MinValue, because ten million 100-nanosecond ticks make
          // one second.
          return DateTime.UtcNow.Ticks / 10000000;
      }

      public static void DownloadFile(long id, HttpResponse response = null)
      {
          if (response == null) response = HttpContext.Current.Response;

          FilePacket packet = RetrieveFile(id);
          // Unknown ids end the response with an empty 404.
          if (packet == null)
          {
              response.StatusCode = 404;
              response.End();
              return;
          }
          response.ContentType = packet.ContentType;
          // Only content types containing "application/exe" are sent as attachments; all others
          // are shown inline.
          string dispositionType = (packet.ContentType.Contains("application/exe") ? "attachment" : "inline");
          response.AddHeader("Content-Disposition", String.Format("{0}; filename=\"{1}\"", dispositionType, packet.FileName));
          response.AddHeader("Content-Length", packet.FileData.Length.ToString());
          response.AddHeader("Cache-Control", "no-cache");
          response.BinaryWrite(packet.FileData);
          response.End();
      }

      public static FilePacket RetrieveFile(long id)
      {
          if(!store.ContainsKey(id)) return null;

          FilePacket packet = store[ id ];
          return packet;
      }

      public static long AddFile(string fileName, byte[] fileData, string contentType = "application/text")
      {
          long id = generateId();
          // Files added within the same second share a base id, so the second one gets base+1.
          while (store.ContainsKey(id))
            id++;

          store.Add( id, new FilePacket { FileName = fileName, FileData = fileData, ContentType = contentType } );

          return id;
      }
  }

}
