/*
 * Checks by reflection that the interop types for the GM8040x control fit together. Every method
 * of the dispatch interface _DGM8040x must have a method in GM8040xClass with the same name,
 * parameter types, return type and DispId. The coclass interface GM8040x must name GM8040xClass
 * and carry the dispatch interface's GUID. The event provider behind _DGM8040xEvents_Event must
 * ask for the source interface that GM8040xClass declares. No COM object is created: the event
 * check hands the provider a recording container instead.
 */
namespace GM8040XLib.Tests
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Xunit;

    public class InteropJoinTests
    {
        [Fact]
        public void EachDispatchMethodHasItsTwinInTheClass()
        {
            foreach (MethodInfo method in typeof(_DGM8040x).GetMethods())
            {
                Type[] parameterTypes = method.GetParameters().Select(p => p.ParameterType).ToArray();
                // Matching on parameter types as well as the name keeps overloads apart. A missing
                // twin gives null, which the next assert reports by method name.
                MethodInfo twin = typeof(GM8040xClass).GetMethod(method.Name, parameterTypes);
                Assert.True(twin != null, method.Name + " has no twin in GM8040xClass");
                Assert.Equal(method.ReturnType, twin.ReturnType);
                Assert.Equal(method.GetCustomAttribute<DispIdAttribute>().Value, twin.GetCustomAttribute<DispIdAttribute>().Value);
            }
        }

        [Fact]
        public void CoclassInterfaceNamesTheClassAndCarriesTheDispatchIid()
        {
            Assert.Equal(typeof(GM8040xClass), typeof(GM8040x).GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(typeof(_DGM8040x).GUID, typeof(GM8040x).GUID);
        }

        [Fact]
        public void EventProviderAsksForTheSourceInterfaceOfTheClass()
        {
            string source = typeof(GM8040xClass).GetCustomAttribute<ComSourceInterfacesAttribute>().Value;
            // The attribute names the source interface as a string, so trailing null characters
            // are trimmed before it is compared with the full type name.
            Assert.Equal(typeof(_DGM8040xEvents).FullName, source.TrimEnd('\0'));

            Type providerType = typeof(_DGM8040xEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            RecordingContainer container = new RecordingContainer();
            // The provider gets the container as its constructor argument. Init is non-public and
            // is invoked by reflection; afterwards the container must have recorded the source
            // interface's IID.
            object provider = Activator.CreateInstance(providerType, container);
            providerType.GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(provider, null);
            ((IDisposable)provider).Dispose();

            Assert.Equal(typeof(_DGM8040xEvents).GUID, container.AskedFor);
        }

        /// <summary>
        /// Records the IID passed to FindConnectionPoint and returns itself as the connection
        /// point. Its enumeration, Advise and Unadvise members throw NotSupportedException, so any
        /// path that reaches them fails the test.
        /// </summary>
        private sealed class RecordingContainer : IConnectionPointContainer, IConnectionPoint
        {
            public Guid AskedFor;

            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
            {
                throw new NotSupportedException();
            }

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
            {
                this.AskedFor = riid;
                ppCP = this;
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = this.AskedFor;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = this;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                throw new NotSupportedException();
            }

            public void Unadvise(int dwCookie)
            {
                throw new NotSupportedException();
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
