using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Web.Services.Protocols;
using Bootstrap;
using Formatting;

namespace Licensing
{
    partial class LicenseKeyProvider : LicenseProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDates(System.DateTime first, System.DateTime second)
        {
            return true;
        }

        internal class ResourceStrings
        {
            private const int FirstStringId = 4592;

            internal static string ResourceString01;
            internal static string ResourceString02;
            internal static string ResourceString03;
            internal static string ResourceString04;
            internal static string ResourceString05;
            internal static string ResourceString06;
            internal static string ResourceString07;
            internal static string ResourceString08;
            internal static string ResourceString09;
            internal static string ResourceString10;
            internal static string ResourceString11;
            internal static string ResourceString12;
            internal static string ResourceString13;
            internal static string ResourceString14;
            internal static string ResourceString15;
            internal static string ResourceString16;
            internal static string ResourceString17;
            internal static string ResourceString18;
            internal static string ResourceString19;
            internal static string ResourceString20;
            internal static string ResourceString21;
            internal static string ResourceString22;
            internal static string ResourceString23;
            internal static string ResourceString24;
            internal static string ResourceString25;
            internal static string ResourceString26;
            internal static string ResourceString27;
            internal static string ResourceString28;
            internal static string ResourceString29;
            internal static string ResourceString30;
            internal static string ResourceString31;
            internal static string ResourceString32;
            internal static string ResourceString33;
            internal static string ResourceString34;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ResourceStrings()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ResourceStrings()
            {
                StringDecryptor.bas();
                InitializeStrings();
                ResourceString01 = Decrypt(0);
                ResourceString02 = Decrypt(1);
                ResourceString03 = Decrypt(2);
                ResourceString04 = Decrypt(3);
                ResourceString05 = Decrypt(4);
                ResourceString06 = Decrypt(5);
                ResourceString07 = Decrypt(6);
                ResourceString08 = Decrypt(7);
                ResourceString09 = Decrypt(8);
                ResourceString10 = Decrypt(9);
                ResourceString11 = Decrypt(10);
                ResourceString12 = Decrypt(11);
                ResourceString13 = Decrypt(12);
                ResourceString14 = Decrypt(13);
                ResourceString15 = Decrypt(14);
                ResourceString16 = Decrypt(15);
                ResourceString17 = Decrypt(16);
                ResourceString18 = Decrypt(17);
                ResourceString19 = Decrypt(18);
                ResourceString20 = Decrypt(19);
                ResourceString21 = Decrypt(20);
                ResourceString22 = Decrypt(21);
                ResourceString23 = Decrypt(22);
                ResourceString24 = Decrypt(23);
                ResourceString25 = Decrypt(24);
                ResourceString26 = Decrypt(25);
                ResourceString27 = Decrypt(26);
                ResourceString28 = Decrypt(27);
                ResourceString29 = Decrypt(28);
                ResourceString30 = Decrypt(29);
                ResourceString31 = Decrypt(30);
                ResourceString32 = Decrypt(31);
                ResourceString33 = Decrypt(32);
                ResourceString34 = Decrypt(33);
            }

            private static string Decrypt(int index)
            {
                return StringDecryptor.DecryptString2(FirstStringId + index * 4);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeStrings()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeStrings(object state)
            {
            }
        }

        internal class LicenseInfo
        {
            internal System.DateTime IssueDate;
            internal System.DateTime ExpiryDate;
            internal int MaxUsers;
            internal int ProductId;
            internal int EditionCode;
            internal ulong SerialNumber;
            internal int LicenseType;
            internal string ProductName;
            private string customerName;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseInfo()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Verify(string licenseKey, byte[] key, byte[] iv)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsValidKey(string licenseKey)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetUserCount(string licenseKey)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ulong GetSerial(string licenseKey)
            {
                return 0ul;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal System.DateTime GetExpiry(string licenseKey)
            {
                return SharedState.fieldimpl3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string DecodeText(byte[] data, byte[] key)
            {
                return "";
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetProductName(string name)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void ApplyState(object state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearCache()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.DateTime GetDefaultDate()
            {
                return SharedState.fieldimpl3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Lookup(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ApplyCipherMode(object algorithm, System.Security.Cryptography.CipherMode mode)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Transform(object source, object key, object iv)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CopyBlock(object source, object target, int offset, int count)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Release(object item)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Resolve(object item)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Unregister(object item)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateContext()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ExtractRange(object source, object target, int offset, int count)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool Matches(object first, object second)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int CountItems(object source)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ulong ReadSerial(object source)
            {
                return 0ul;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Slice(object source, int offset, int count)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Combine(object first, object second)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Merge(object first, object second, object third)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Normalize(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int MeasureSize(object source)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Pair(object first, object second)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TransformWith(object source, object key, object iv, object mode)
            {
                return null;
            }

            static LicenseInfo()
            {
                StringDecryptor.bas();
            }
        }

        private class LicenseSettings
        {
            internal string ProductKey;
            internal System.Collections.ArrayList Modules;
            internal bool IsTrial;
            internal bool AllowOffline;
            internal bool RequireNetwork;
            internal bool AutoRenew;
            internal bool LogEnabled;
            internal bool StrictMode;
            internal bool ShowNotice;
            internal bool IsLocked;
            internal bool IsExpired;
            internal bool AllowExport;
            internal bool IsEnterprise;
            internal string ContactEmail;
            internal bool IsSubscription;
            internal bool HasUpdates;
            internal bool IsDemo;
            internal string ServerUrl;
            internal string ProxyHost;
            internal int ProxyPort;
            internal int RetryCount;
            internal bool UseCache;
            internal bool CompressPayload;
            internal int TimeoutSeconds;
            internal bool VerifySignature;
            internal System.DateTime LastCheck;
            internal bool AllowRoaming;
            internal int GraceDays;
            internal bool NotifyUser;
            internal int MaxSeats;
            internal bool IsFloating;
            internal int Priority;
            internal bool IsShared;
            internal int Revision;
            internal bool EnableTelemetry;
            internal bool IsReadOnly;
            internal bool AllowTransfer;
            internal bool UseProxy;
            internal bool AllowRename;
            internal bool IsBeta;
            internal bool ForceRefresh;
            internal bool IsCommercial;
            internal bool IsEducation;
            internal bool IsNonProfit;
            internal bool AllowUpgrade;
            internal bool AllowDowngrade;
            internal bool IsPerpetual;
            internal bool IsOem;
            internal string Edition;
            internal string Region;
            internal string Language;
            internal string Currency;
            internal string Channel;
            internal string Tag;
            internal string Notes;
            internal string Owner;
            internal string Company;
            internal string Reference;
            internal System.Collections.Hashtable Properties;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseSettings()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsSignatureValid(byte[] data)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsChecksumValid(byte[] data)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsKeyAllowed(string key)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int GetLevel(string key)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal string GetDisplayName(string key)
            {
                return "";
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal System.DateTime GetDate(string key)
            {
                return SharedState.fieldimpl3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Reset()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.DateTime GetStartDate()
            {
                return SharedState.fieldimpl3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Reset(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetTicks(object target, long ticks)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int CountOf(object source)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Extract(object source, int index)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long ReadTicks(object source)
            {
                return 0L;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Clear(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Fetch(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsMatch(object source, object first, object second)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Load()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Slice(object source, object target, int offset, int count)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Flush(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Validate(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Pair(object first, object second)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Store(object target, object key, object value)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEqual(object first, object second)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int Measure(object source)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Open(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Wrap(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Extract(object source, int offset, int count)
            {
                return null;
            }

            static LicenseSettings()
            {
                StringDecryptor.bas();
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://tempuri.org/")]
        internal class ActivationServiceClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
            private System.Threading.SendOrPostCallback activateOperationCompleted;

            private LicenseKeyProvider.ActivateCompletedHandler activateHandler;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ActivationServiceClient(string url) {
            }

            public event LicenseKeyProvider.ActivateCompletedHandler ActivateCompleted {
                [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
                add {
                }
                [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
                remove {
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
            public byte[] Activate([System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] license) {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public System.IAsyncResult BeginActivate(byte[] license, System.AsyncCallback callback, object asyncState) {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public byte[] EndActivate(System.IAsyncResult asyncResult) {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ActivateAsync(byte[] license) {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void ActivateAsync(byte[] license, object userState) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void OnActivateCompleted(object results) {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void OnActivateOperationCompleted(object state) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetState() {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetState(object state) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetAsync(object state, object userState) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateRequest(object client, object uri) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateResponse(object results, object error, object userState) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateWrapper(object results, object error, object cancelled, object userState, object state) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Serialize(object message, object stream) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Deserialize(object client, object methodName, object parameters, object callback, object userState) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetRequestBody(object message) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResponseBody(object message) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasResponse(object message) {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BuildMessage(object parameters) {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SendMessage(object client, object message, object userState) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReceiveMessage(object client, object message) {
            }

            static ActivationServiceClient() {
                StringDecryptor.bas();
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        internal class ActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;

            internal ActivateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                    base(exception, cancelled, userState) {
                this.results = results;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public byte[] ActivateResult() {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RaiseCompleted(object results, object exception, bool cancelled, object userState) {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RaiseCompleted(object state) {
            }

            static ActivateCompletedEventArgs() {
                StringDecryptor.bas();
            }
        }

        private class ValidationTimer
        {
            internal System.Threading.Timer CheckTimer;
            private LicenseSettings settings;
            private System.Reflection.Assembly assembly;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ValidationTimer(LicenseSettings settings, System.Reflection.Assembly assembly)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnTimerTick(object state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void StartChecks(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void StopChecks(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void StartChecks(object target, ComponentState state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetState()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ComponentKind GetStatus(object target)
            {
                return SharedState.fieldimpl33;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ComponentState GetKey(object target)
            {
                return SharedState.fieldimpl28;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetKey(object target, ComponentState state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Acquire()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Release(object target)
            {
            }

            static ValidationTimer()
            {
                StringDecryptor.bas();
            }
        }

        private class RefreshTimerHolder
        {
            internal static System.Threading.Timer RefreshTimer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RefreshTimerHolder()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnRefresh(object state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void StopRefresh()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void StopRefresh(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ScheduleRefresh(object target)
            {
            }

            static RefreshTimerHolder()
            {
                StringDecryptor.bas();
            }
        }

        private partial class LicenseChecker
        {
            internal System.Threading.Timer PeriodicTimer;
            internal int AttemptCount;
            internal int MaxAttempts;
            internal HeartbeatTimer Data;
            private LicenseSettings settings;
            private LicenseInfo info;
            private System.Type targetType;
            private byte[] publicKey;
            private byte[] signature;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LicenseChecker(LicenseSettings settings, LicenseInfo info, System.Type targetType, byte[] publicKey, byte[] signature)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void OnCheck(object state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Start()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Stop(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Pause(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static System.DateTime GetLastCheck()
            {
                return SharedState.fieldimpl3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int CompareDates(System.DateTime first, System.DateTime second)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Convert(object source, object format)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsLicensed()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Decide(object first, object second, bool flag)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Resolve(object source, object key)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Compose(object first, object second, object third)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Apply(object target, object key, object value)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Prepare(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Build(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetCount(object source)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsAvailable(object source)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Read(object source)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint ComputeChecksum(object first, object second, object third)
            {
                return 0u;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetStoragePath(System.Environment.SpecialFolder folder)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Transform(object source, object key, object iv)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Encrypt(object data, object key)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CopyBlock(object source, object target, int offset, int count)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Flush(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsBefore(System.DateTime first, System.DateTime second)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Register(object target, ComponentState state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSnapshot()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ComponentState GetCurrentKey(object target)
            {
                return SharedState.fieldimpl28;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetCurrentKey(object target, ComponentState state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ComponentKind GetCurrentStatus(object target)
            {
                return SharedState.fieldimpl33;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetStatus(object target, ComponentState state)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void Commit(object target)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Merge(object first, object second, object third)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Create()
            {
                return null;
            }
        }
    }
}
