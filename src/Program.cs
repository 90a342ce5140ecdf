/*
 * Calls a remote calculation service through WCF over a basic HTTP binding and prints the four
 * results it returns. Main builds the binding and endpoint, creates a typed ICalcService channel,
 * sends 4 and 2, and prints each field of the reply. The reply is deserialized into Result, whose
 * names and namespace must match the service's.
 */
using System;
using System.ServiceModel;

namespace ConsoleApplication6
{
    class Program
    {
        static void Main(string[] args)
        {
            BasicHttpBinding basicHttp = new BasicHttpBinding();
            // The first command-line argument, when given, replaces the default endpoint URI; a
            // malformed URI throws here.
            EndpointAddress endPoint = new EndpointAddress(args.Length > 0 ? args[0] : "http://10.211.35.94:8080");

            using ChannelFactory<ICalcService> channelFactory = new ChannelFactory<ICalcService>(basicHttp, endPoint);
            ICalcService serviceChannel = channelFactory.CreateChannel();
            // This is the first network call; a communication or fault error propagates out of
            // Main uncaught.
            Result result = serviceChannel.PerformCalculations(4,2);
            
            Console.WriteLine("Addition: " + result.resAdd);
            Console.WriteLine("Substraction: " + result.resSub);
            Console.WriteLine("Multiplication: " + result.resMul);
            Console.WriteLine("Division: " + result.resDiv);
        }
    }


    /// <summary>
    /// With an empty namespace, reply elements are read unqualified; members the serializer cannot
    /// match stay at 0.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="")]
    public class Result
    {
        int resAddField;
        int resSubField;
        int resMulField;
        int resDivField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int resAdd
        {
            get
            {
                return this.resAddField;
            }
            set
            {
                this.resAddField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int resSub
        {
            get
            {
                return this.resSubField;
            }
            set
            {
                this.resSubField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int resMul
        {
            get
            {
                return this.resMulField;
            }
            set
            {
                this.resMulField = value;
            }
        }

        /// <summary>
        /// The division result is an int, so only an integer quotient can be held.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int resDiv
        {
            get
            {
                return this.resDivField;
            }
            set
            {
                this.resDivField = value;
            }
        }
    }

    [ServiceContract]
    public interface ICalcService
    {
        /// <summary>
        /// The action and contract names come from the interface and method names, so renaming
        /// either breaks matching with the service.
        /// </summary>
        [OperationContract]
        Result PerformCalculations(int a, int b);

    }
}
