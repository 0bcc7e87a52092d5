using System;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using Obrotro.Dmc.Resources.Service;
using Obrotro.Dmc.Common.Utilities;

namespace Obrotro.Dmc.WebService
{
    /// <summary>
    /// Turns any exception thrown by an operation into a JSON DmcServiceFault sent with HTTP
    /// 500.
    /// </summary>
    public class RenvarelWebErrorHandler : IErrorHandler
    {
        public bool HandleError(Exception error)
        {
            Log.TraceErr("RenvarelWebErrorHandler channel level error \n {0}", error.ToString());
            // Returning true tells WCF the error has been handled, so it does not abort the
            // session or channel.
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref System.ServiceModel.Channels.Message fault)
        {
            Type errorType;
            // The service invoker passes operation exceptions on inside a TargetInvocationException.
            if (error is System.Reflection.TargetInvocationException && error.InnerException != null)
            {
                error = error.InnerException;
            }

            // Default fault for a case that sets no other fault.
            Object serviceFault = new DmcServiceFault(ErrorMessages.UnknownException);

            // Check for Exception types and then assign the right Message
            if (error != null && error.GetType().Equals(typeof(FaultException<DmcServiceFault>)))
            {
                // The match is on the exact closed generic type, so the detail is read through
                // reflection and sent unchanged.
                errorType = error.GetType();
                System.Reflection.PropertyInfo errorDetailPropInfo = errorType.GetProperty("Detail");
                if (errorDetailPropInfo != null)
                {
                    serviceFault = errorDetailPropInfo.GetValue(error, null);
                }
            }
            else if (error is FaultException)
            {
                // A FaultException of another kind gets the data-contract error code together with
                // its own message.
                serviceFault = new DmcServiceFault((int)ExceptionCode.FaultException_DataContract_not_satisfied, error.Message);
            }
            else
            {
                // Any other exception is sent as the unknown-error fault, without its own message.
                serviceFault = new DmcServiceFault(ErrorMessages.UnknownException);
            }

            fault = System.ServiceModel.Channels.Message.CreateMessage(version, "", serviceFault, new DataContractJsonSerializer(serviceFault.GetType()));
            // Marks the body as JSON so the web encoder writes it as JSON and not as XML.
            var bodyFormatProperty = new WebBodyFormatMessageProperty(WebContentFormat.Json);
            fault.Properties.Add(WebBodyFormatMessageProperty.Name, bodyFormatProperty);

            // Modify the response message's status code.       
            HttpResponseMessageProperty httpResponseProperty = new HttpResponseMessageProperty();
            // Every fault, whatever its source, is sent as HTTP 500 with the fault object in the
            // body.
            httpResponseProperty.StatusCode = HttpStatusCode.InternalServerError;
            httpResponseProperty.StatusDescription = ErrorMessages.SeeFaultObject;
            // Mono names no content type for a JSON fault message; the body is JSON.
            httpResponseProperty.Headers[HttpResponseHeader.ContentType] = "application/json";
            fault.Properties.Add(HttpResponseMessageProperty.Name, httpResponseProperty);
        }
    }

}
