/*
 * Checks that exceptions raised behind the web service reach callers as DmcServiceFault faults
 * carrying the numeric codes and end-user texts the pages act on. Map runs FaultMapper.Convert
 * with an en-US culture and keeps only the error detail. ErrorHandler.ThrowFaultException is
 * checked to throw the same mapping after unwrapping connector exceptions. The web error handler
 * is checked to write each fault as a JSON body with an HTTP 500 status, which Provide reads back
 * from the message the handler builds.
 */
namespace Obrotro.Dmc.Tests.Service
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.WebService;
    using Xunit;

    public class FaultTests
    {
        /// <summary>
        /// A fixed culture, so the asserted end-user texts such as the session message come out in
        /// English.
        /// </summary>
        private static readonly CultureInfo English = new CultureInfo("en-US");

        /// <summary>
        /// Keeps only the DmcServiceError inside the fault's detail, since these tests assert just
        /// its code and message.
        /// </summary>
        private static DmcServiceError Map(Exception ex)
        {
            return FaultMapper.Convert(ex, English).Detail.Error;
        }

        [Fact]
        public void FaultMapperGivesTheCodeThePagesActOn()
        {
            // LogOn.aspx: 103/107 authentication, 109 locked, 102 authorization, 108 incompatible;
            // DmcHttpModule and the client: 101 session expired.
            Assert.Equal(101, Map(new SessionException("no session")).ErrorCode);
            // Without an inner exception, unauthorized access maps to the authorization code 102.
            // With a Win32Exception inside, its native error code picks 103, 107 or 109 instead,
            // so each of the three inner codes below must map as shown.
            Assert.Equal(102, Map(new UnauthorizedAccessException("no rights")).ErrorCode);
            Assert.Equal(103, Map(new UnauthorizedAccessException("refused", new Win32Exception(1326))).ErrorCode);
            Assert.Equal(107, Map(new UnauthorizedAccessException("refused", new Win32Exception(1331))).ErrorCode);
            Assert.Equal(109, Map(new UnauthorizedAccessException("refused", new Win32Exception(1909))).ErrorCode);
            // Each remaining domain exception type has its own code from 104 to 112, so a change
            // to any one type's mapping fails a single line here.
            Assert.Equal(104, Map(new ArgumentException("bad")).ErrorCode);
            Assert.Equal(105, Map(new SourceUnavailableException(DataSource.Broker, "down")).ErrorCode);
            Assert.Equal(106, Map(new Obrotro.Dmc.Common.CommunicationException("unreachable")).ErrorCode);
            Assert.Equal(110, Map(new NotFoundException("gone")).ErrorCode);
            Assert.Equal(111, Map(new DataSourceException("failed")).ErrorCode);
            Assert.Equal(112, Map(new ConfigurationException("bad config")).ErrorCode);
            // Any other exception falls back to the unknown code 100, and so does a null
            // exception, so Convert must accept null without throwing.
            Assert.Equal(100, Map(new InvalidOperationException("boom")).ErrorCode);
            Assert.Equal(100, Map(null).ErrorCode);

            // A connector exception stands for what it wraps.
            Assert.Equal(102, Map(new ConnectorException("c", new UnauthorizedAccessException())).ErrorCode);

            // The message is the end-user text, not the exception's.
            DmcServiceError session = Map(new SessionException("internal detail"));
            // The message is the fixed session text rather than "internal detail", so exception
            // text does not leak to the page.
            Assert.Equal("Session expired. Please logon to continue", session.Message);
        }

        [Fact]
        public void IncompatibleDataSourceIsNamedInTheFault()
        {
            // DataSourceDescription names the particular source, and the fault is expected to put
            // it beside the display name of the source kind.
            var ex = new DataSourceIncompatibleException(DataSource.XenApp, "old") { DataSourceDescription = "XA01" };

            FaultException<DmcServiceFault> fault = FaultMapper.Convert(ex, English);

            Assert.Equal(108, fault.Detail.Error.ErrorCode);
            Assert.Equal("Farm server (XA01)", fault.Detail.Error.IncompatibleDataSource);
            Assert.Contains("Farm server (XA01)", fault.Detail.Error.Message);
            // The fault's Reason carries the same text as the error message, so a client reading
            // only the reason still sees which source is incompatible.
            Assert.Equal(fault.Detail.Error.Message, fault.Reason.ToString());
        }

        [Fact]
        public void ErrorHandlerThrowsTheMappedFault()
        {
            // The connector exception is unwrapped to its inner NotFoundException, so the thrown
            // fault carries 110 rather than the unknown code.
            var wrapped = Assert.Throws<FaultException<DmcServiceFault>>(
                () => ErrorHandler.ThrowFaultException(new ConnectorException("c", new NotFoundException("gone")), English));
            Assert.Equal(110, wrapped.Detail.Error.ErrorCode);

            // A connector exception with nothing inside gives the unknown fault.
            var empty = Assert.Throws<FaultException<DmcServiceFault>>(
                () => ErrorHandler.ThrowFaultException(new ConnectorException("c", null), English));
            Assert.Equal(100, empty.Detail.Error.ErrorCode);
        }

        [Fact]
        public void WebErrorHandlerSendsTheFaultAsJsonWith500()
        {
            var handler = new RenvarelWebErrorHandler();
            // A fault that already carries a DmcServiceFault is sent on with its own code and
            // message unchanged.
            var own = new FaultException<DmcServiceFault>(new DmcServiceFault(101, "expired"));

            DmcServiceFault sent = Provide(handler, own, out int status);
            Assert.Equal(500, status);
            Assert.Equal(101, sent.Error.ErrorCode);
            Assert.Equal("expired", sent.Error.Message);

            // A plain FaultException without detail is reported under the data contract code and
            // keeps its reason as the message.
            sent = Provide(handler, new FaultException("contract"), out status);
            Assert.Equal((int)ExceptionCode.FaultException_DataContract_not_satisfied, sent.Error.ErrorCode);
            Assert.Equal("contract", sent.Error.Message);

            // Any other exception gets the unknown code and a fixed message, so the exception's
            // own text does not reach the client.
            sent = Provide(handler, new InvalidOperationException("boom"), out status);
            Assert.Equal((int)ExceptionCode.Unknown_exception, sent.Error.ErrorCode);
            Assert.Equal("An unknown error occurred.", sent.Error.Message);
        }

        private static DmcServiceFault Provide(RenvarelWebErrorHandler handler, Exception error, out int status)
        {
            // ProvideFault builds the reply into this ref argument, so starting from null checks
            // that the handler creates the message itself.
            Message fault = null;
            handler.ProvideFault(error, MessageVersion.None, ref fault);
            // The status code travels as an HTTP response property on the message rather than in
            // the body, so it is read from the properties by name.
            status = (int)((HttpResponseMessageProperty)fault.Properties[HttpResponseMessageProperty.Name]).StatusCode;
            // Reading the body with the JSON data-contract serializer checks that the handler
            // wrote the fault in that form.
            return fault.GetBody<DmcServiceFault>(new DataContractJsonSerializer(typeof(DmcServiceFault)));
        }
    }
}
