/*
 * OData endpoint exposing the whole CymeToRemoteDataContext. InitializeService sets the
 * service-wide rules once. Each service instance hooks the processed-request event, which
 * publishes the context's validation errors in a response header and fails the request when there
 * are any. Exceptions are logged through MTLogger before the base handling.
 */
using Newtonsoft.Json;
using bravator.Models;
using System;
using System.Data;
using System.Data.Services;
using System.Linq;
using System.Text;
using System.Web;

namespace bravator
{
  /// <summary>
  /// OData endpoint service.  Provides full access to the underlying data context object
  /// </summary>
  public class RemoteDataService : DataService<CymeToRemoteDataContext>
  {
    // This method is called only once to initialize service-wide policies.
    public static void InitializeService(DataServiceConfiguration config)
    {
      config.UseVerboseErrors = true;
      // Entity sets return at most 25 entities per page, and every set has full read and write
      // rights. Service operations are read-only, and the protocol is capped at V2.
      config.SetEntitySetPageSize("*", 25);
      config.SetEntitySetAccessRule("*", EntitySetRights.All);
      config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);
      config.DataServiceBehavior.MaxProtocolVersion = System.Data.Services.Common.DataServiceProtocolVersion.V2;
    }

    public RemoteDataService()
    {
      // The handler is subscribed per instance, so it runs for requests that this instance
      // processes.
      ProcessingPipeline.ProcessedRequest += this.ProcessingPipeline_ProcessedRequest;
    }

    protected override CymeToRemoteDataContext CreateDataSource()
    {
      CymeToRemoteDataContext context = base.CreateDataSource();
      return context;
    }

    protected override void OnStartProcessingRequest(ProcessRequestArgs args)
    {
      base.OnStartProcessingRequest(args);
    }

    private void ProcessingPipeline_ProcessedRequest(object sender, DataServiceProcessingPipelineEventArgs e)
    {
      var operationContext = e.OperationContext;
      CymeToRemoteDataContext context = CurrentDataSource;

      // The error list is serialized even when empty, so the header is always added. For a batch
      // request it goes on the outer HTTP response instead of the operation's headers.
      string iot = JsonConvert.SerializeObject(context.ValidationErrors);
      if (!operationContext.IsBatchRequest)
      {
        operationContext.ResponseHeaders.Add("validation", iot);
      }
      else
      {
        HttpContext.Current.Response.AddHeader("validation", iot);
      }

      // The header is set before this throw. Two errors produce a message such as "Validation
      // failed. Name: required Code: too long".
      if (context.ValidationErrors.Count > 0)
      {
        StringBuilder sb = new StringBuilder();
        sb.Append("Validation failed.");
        foreach (ValidationError ve in context.ValidationErrors)
        {
          sb.AppendFormat(" {0}: {1}", ve.Field, ve.Message);
        }
        throw new DataServiceException(sb.ToString());
      }
    }

    protected override void HandleException(HandleExceptionArgs args)
    {
      // A heading line is logged first, then the exception with the current request.
      // base.HandleException then builds the error response.
      MTLogger.Log("An exception occurred in the data context object:", Fluke.Calibration.Logger.LogMessageVerbosity.None);
      MTLogger.Log(args.Exception, HttpContext.Current, null);
      base.HandleException(args);
    }
  }
}
