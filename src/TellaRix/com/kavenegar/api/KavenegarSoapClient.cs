#pragma warning disable 1591

namespace TellaRix.com.kavenegar.api {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="v1Soap", Namespace="http://api.kavenegar.com/")]
    public class KavenegarSoapClient : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ProvinceInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CityInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendRandomBulkByApiKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSequentialBulkByApiKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSimpleByApikeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSimpleByLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendArrayByApikeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendArrayByLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusByApikeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatusByLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelByApikeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelByLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceiveByApikeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceiveByLoginInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemainCreditByApiKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemainCreditByLoginInfoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public KavenegarSoapClient() {
            this.Url = global::TellaRix.Properties.Settings.Default.Bonyad_Cyleria_com_kavenegar_api_v1;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>

        public event ProvinceInfoCompletedEventHandler ProvinceInfoCompleted;

        /// <remarks/>

        public event CityInfoCompletedEventHandler CityInfoCompleted;

        /// <remarks/>

        public event SendRandomBulkByApiKeyCompletedEventHandler SendRandomBulkByApiKeyCompleted;

        /// <remarks/>

        public event SendSequentialBulkByApiKeyCompletedEventHandler SendSequentialBulkByApiKeyCompleted;

        /// <remarks/>

        public event SendSimpleByApikeyCompletedEventHandler SendSimpleByApikeyCompleted;

        /// <remarks/>

        public event SendSimpleByLoginInfoCompletedEventHandler SendSimpleByLoginInfoCompleted;

        /// <remarks/>

        public event SendArrayByApikeyCompletedEventHandler SendArrayByApikeyCompleted;

        /// <remarks/>

        public event SendArrayByLoginInfoCompletedEventHandler SendArrayByLoginInfoCompleted;

        /// <remarks/>

        public event GetStatusByApikeyCompletedEventHandler GetStatusByApikeyCompleted;

        /// <remarks/>

        public event GetStatusByLoginInfoCompletedEventHandler GetStatusByLoginInfoCompleted;

        /// <remarks/>

        public event CancelByApikeyCompletedEventHandler CancelByApikeyCompleted;

        /// <remarks/>

        public event CancelByLoginInfoCompletedEventHandler CancelByLoginInfoCompleted;

        /// <remarks/>

        public event ReceiveByApikeyCompletedEventHandler ReceiveByApikeyCompleted;

        /// <remarks/>

        public event ReceiveByLoginInfoCompletedEventHandler ReceiveByLoginInfoCompleted;

        /// <remarks/>

        public event RemainCreditByApiKeyCompletedEventHandler RemainCreditByApiKeyCompleted;

        /// <remarks/>

        public event RemainCreditByLoginInfoCompletedEventHandler RemainCreditByLoginInfoCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/ProvinceInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public ApiProvincies[] ProvinceInfo(string apikey, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("ProvinceInfo", new object[]
            {
                        apikey,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((ApiProvincies[])(results[0]));
        }

        /// <remarks/>

        public void ProvinceInfoAsync(string apikey, int status, string statusmessage)
        {
            this.ProvinceInfoAsync(apikey, status, statusmessage, null);
        }

        /// <remarks/>

        public void ProvinceInfoAsync(string apikey, int status, string statusmessage, object userState)
        {
            if ((this.ProvinceInfoOperationCompleted == null))
            {
                this.ProvinceInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProvinceInfoOperationCompleted);
            }
            this.InvokeAsync("ProvinceInfo", new object[] {
                            apikey,
                            status,
                            statusmessage}, this.ProvinceInfoOperationCompleted, userState);
        }

        private void OnProvinceInfoOperationCompleted(object arg)
        {
            if ((this.ProvinceInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProvinceInfoCompleted(this, new ProvinceInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/CityInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public ApiCities[] CityInfo(string apikey, int provinceid, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("CityInfo", new object[]
            {
                        apikey,
                        provinceid,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((ApiCities[])(results[0]));
        }

        /// <remarks/>

        public void CityInfoAsync(string apikey, int provinceid, int status, string statusmessage)
        {
            this.CityInfoAsync(apikey, provinceid, status, statusmessage, null);
        }

        /// <remarks/>

        public void CityInfoAsync(string apikey, int provinceid, int status, string statusmessage, object userState)
        {
            if ((this.CityInfoOperationCompleted == null))
            {
                this.CityInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCityInfoOperationCompleted);
            }
            this.InvokeAsync("CityInfo", new object[] {
                            apikey,
                            provinceid,
                            status,
                            statusmessage}, this.CityInfoOperationCompleted, userState);
        }

        private void OnCityInfoOperationCompleted(object arg)
        {
            if ((this.CityInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CityInfoCompleted(this, new CityInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendRandomBulkByApiKey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendRandomBulkByApiKey(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long randomcount, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendRandomBulkByApiKey", new object[]
            {
                        apikey,
                        sender,
                        message,
                        provinceid,
                        cityid,
                        recipientKind,
                        randomcount,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendRandomBulkByApiKeyAsync(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long randomcount, int status, string statusmessage)
        {
            this.SendRandomBulkByApiKeyAsync(apikey, sender, message, provinceid, cityid, recipientKind, randomcount, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendRandomBulkByApiKeyAsync(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long randomcount, int status, string statusmessage, object userState)
        {
            if ((this.SendRandomBulkByApiKeyOperationCompleted == null))
            {
                this.SendRandomBulkByApiKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendRandomBulkByApiKeyOperationCompleted);
            }
            this.InvokeAsync("SendRandomBulkByApiKey", new object[] {
                            apikey,
                            sender,
                            message,
                            provinceid,
                            cityid,
                            recipientKind,
                            randomcount,
                            status,
                            statusmessage}, this.SendRandomBulkByApiKeyOperationCompleted, userState);
        }

        private void OnSendRandomBulkByApiKeyOperationCompleted(object arg)
        {
            if ((this.SendRandomBulkByApiKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendRandomBulkByApiKeyCompleted(this, new SendRandomBulkByApiKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendSequentialBulkByApiKey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendSequentialBulkByApiKey(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long startindex, long length, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendSequentialBulkByApiKey", new object[]
            {
                        apikey,
                        sender,
                        message,
                        provinceid,
                        cityid,
                        recipientKind,
                        startindex,
                        length,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendSequentialBulkByApiKeyAsync(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long startindex, long length, int status, string statusmessage)
        {
            this.SendSequentialBulkByApiKeyAsync(apikey, sender, message, provinceid, cityid, recipientKind, startindex, length, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendSequentialBulkByApiKeyAsync(string apikey, string sender, string message, int provinceid, int cityid, BulkRecipientType recipientKind, long startindex, long length, int status, string statusmessage, object userState)
        {
            if ((this.SendSequentialBulkByApiKeyOperationCompleted == null))
            {
                this.SendSequentialBulkByApiKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSequentialBulkByApiKeyOperationCompleted);
            }
            this.InvokeAsync("SendSequentialBulkByApiKey", new object[] {
                            apikey,
                            sender,
                            message,
                            provinceid,
                            cityid,
                            recipientKind,
                            startindex,
                            length,
                            status,
                            statusmessage}, this.SendSequentialBulkByApiKeyOperationCompleted, userState);
        }

        private void OnSendSequentialBulkByApiKeyOperationCompleted(object arg)
        {
            if ((this.SendSequentialBulkByApiKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSequentialBulkByApiKeyCompleted(this, new SendSequentialBulkByApiKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendSimpleByApikey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendSimpleByApikey(string apikey, string sender, string message, string[] receptor, long unixdate, int msgmode, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendSimpleByApikey", new object[]
            {
                        apikey,
                        sender,
                        message,
                        receptor,
                        unixdate,
                        msgmode,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendSimpleByApikeyAsync(string apikey, string sender, string message, string[] receptor, long unixdate, int msgmode, int status, string statusmessage)
        {
            this.SendSimpleByApikeyAsync(apikey, sender, message, receptor, unixdate, msgmode, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendSimpleByApikeyAsync(string apikey, string sender, string message, string[] receptor, long unixdate, int msgmode, int status, string statusmessage, object userState)
        {
            if ((this.SendSimpleByApikeyOperationCompleted == null))
            {
                this.SendSimpleByApikeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSimpleByApikeyOperationCompleted);
            }
            this.InvokeAsync("SendSimpleByApikey", new object[] {
                            apikey,
                            sender,
                            message,
                            receptor,
                            unixdate,
                            msgmode,
                            status,
                            statusmessage}, this.SendSimpleByApikeyOperationCompleted, userState);
        }

        private void OnSendSimpleByApikeyOperationCompleted(object arg)
        {
            if ((this.SendSimpleByApikeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSimpleByApikeyCompleted(this, new SendSimpleByApikeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendSimpleByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendSimpleByLoginInfo(string userName, string password, string sender, string message, string[] receptor, long unixdate, int msgmode, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendSimpleByLoginInfo", new object[]
            {
                        userName,
                        password,
                        sender,
                        message,
                        receptor,
                        unixdate,
                        msgmode,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendSimpleByLoginInfoAsync(string userName, string password, string sender, string message, string[] receptor, long unixdate, int msgmode, int status, string statusmessage)
        {
            this.SendSimpleByLoginInfoAsync(userName, password, sender, message, receptor, unixdate, msgmode, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendSimpleByLoginInfoAsync(string userName, string password, string sender, string message, string[] receptor, long unixdate, int msgmode, int status, string statusmessage, object userState)
        {
            if ((this.SendSimpleByLoginInfoOperationCompleted == null))
            {
                this.SendSimpleByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSimpleByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("SendSimpleByLoginInfo", new object[] {
                            userName,
                            password,
                            sender,
                            message,
                            receptor,
                            unixdate,
                            msgmode,
                            status,
                            statusmessage}, this.SendSimpleByLoginInfoOperationCompleted, userState);
        }

        private void OnSendSimpleByLoginInfoOperationCompleted(object arg)
        {
            if ((this.SendSimpleByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendSimpleByLoginInfoCompleted(this, new SendSimpleByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendArrayByApikey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendArrayByApikey(string apikey, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendArrayByApikey", new object[]
            {
                        apikey,
                        sender,
                        message,
                        receptor,
                        unixdate,
                        msgmode,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendArrayByApikeyAsync(string apikey, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, int status, string statusmessage)
        {
            this.SendArrayByApikeyAsync(apikey, sender, message, receptor, unixdate, msgmode, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendArrayByApikeyAsync(string apikey, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, int status, string statusmessage, object userState)
        {
            if ((this.SendArrayByApikeyOperationCompleted == null))
            {
                this.SendArrayByApikeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendArrayByApikeyOperationCompleted);
            }
            this.InvokeAsync("SendArrayByApikey", new object[] {
                            apikey,
                            sender,
                            message,
                            receptor,
                            unixdate,
                            msgmode,
                            status,
                            statusmessage}, this.SendArrayByApikeyOperationCompleted, userState);
        }

        private void OnSendArrayByApikeyOperationCompleted(object arg)
        {
            if ((this.SendArrayByApikeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendArrayByApikeyCompleted(this, new SendArrayByApikeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/SendArrayByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long[] SendArrayByLoginInfo(string userName, string password, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("SendArrayByLoginInfo", new object[]
            {
                        userName,
                        password,
                        sender,
                        message,
                        receptor,
                        unixdate,
                        msgmode,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long[])(results[0]));
        }

        /// <remarks/>

        public void SendArrayByLoginInfoAsync(string userName, string password, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, int status, string statusmessage)
        {
            this.SendArrayByLoginInfoAsync(userName, password, sender, message, receptor, unixdate, msgmode, status, statusmessage, null);
        }

        /// <remarks/>

        public void SendArrayByLoginInfoAsync(string userName, string password, string[] sender, string[] message, string[] receptor, long unixdate, int[] msgmode, int status, string statusmessage, object userState)
        {
            if ((this.SendArrayByLoginInfoOperationCompleted == null))
            {
                this.SendArrayByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendArrayByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("SendArrayByLoginInfo", new object[] {
                            userName,
                            password,
                            sender,
                            message,
                            receptor,
                            unixdate,
                            msgmode,
                            status,
                            statusmessage}, this.SendArrayByLoginInfoOperationCompleted, userState);
        }

        private void OnSendArrayByLoginInfoOperationCompleted(object arg)
        {
            if ((this.SendArrayByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendArrayByLoginInfoCompleted(this, new SendArrayByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/GetStatusByApikey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public int[] GetStatusByApikey(string apikey, long[] messageid, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("GetStatusByApikey", new object[]
            {
                        apikey,
                        messageid,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((int[])(results[0]));
        }

        /// <remarks/>

        public void GetStatusByApikeyAsync(string apikey, long[] messageid, int status, string statusmessage)
        {
            this.GetStatusByApikeyAsync(apikey, messageid, status, statusmessage, null);
        }

        /// <remarks/>

        public void GetStatusByApikeyAsync(string apikey, long[] messageid, int status, string statusmessage, object userState)
        {
            if ((this.GetStatusByApikeyOperationCompleted == null))
            {
                this.GetStatusByApikeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusByApikeyOperationCompleted);
            }
            this.InvokeAsync("GetStatusByApikey", new object[] {
                            apikey,
                            messageid,
                            status,
                            statusmessage}, this.GetStatusByApikeyOperationCompleted, userState);
        }

        private void OnGetStatusByApikeyOperationCompleted(object arg)
        {
            if ((this.GetStatusByApikeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusByApikeyCompleted(this, new GetStatusByApikeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/GetStatusByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public int[] GetStatusByLoginInfo(string userName, string password, long[] messageid, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("GetStatusByLoginInfo", new object[]
            {
                        userName,
                        password,
                        messageid,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((int[])(results[0]));
        }

        /// <remarks/>

        public void GetStatusByLoginInfoAsync(string userName, string password, long[] messageid, int status, string statusmessage)
        {
            this.GetStatusByLoginInfoAsync(userName, password, messageid, status, statusmessage, null);
        }

        /// <remarks/>

        public void GetStatusByLoginInfoAsync(string userName, string password, long[] messageid, int status, string statusmessage, object userState)
        {
            if ((this.GetStatusByLoginInfoOperationCompleted == null))
            {
                this.GetStatusByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatusByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("GetStatusByLoginInfo", new object[] {
                            userName,
                            password,
                            messageid,
                            status,
                            statusmessage}, this.GetStatusByLoginInfoOperationCompleted, userState);
        }

        private void OnGetStatusByLoginInfoOperationCompleted(object arg)
        {
            if ((this.GetStatusByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatusByLoginInfoCompleted(this, new GetStatusByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/CancelByApikey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public int[] CancelByApikey(string apikey, long[] messageid, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("CancelByApikey", new object[]
            {
                        apikey,
                        messageid,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((int[])(results[0]));
        }

        /// <remarks/>

        public void CancelByApikeyAsync(string apikey, long[] messageid, int status, string statusmessage)
        {
            this.CancelByApikeyAsync(apikey, messageid, status, statusmessage, null);
        }

        /// <remarks/>

        public void CancelByApikeyAsync(string apikey, long[] messageid, int status, string statusmessage, object userState)
        {
            if ((this.CancelByApikeyOperationCompleted == null))
            {
                this.CancelByApikeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelByApikeyOperationCompleted);
            }
            this.InvokeAsync("CancelByApikey", new object[] {
                            apikey,
                            messageid,
                            status,
                            statusmessage}, this.CancelByApikeyOperationCompleted, userState);
        }

        private void OnCancelByApikeyOperationCompleted(object arg)
        {
            if ((this.CancelByApikeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelByApikeyCompleted(this, new CancelByApikeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/CancelByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public int[] CancelByLoginInfo(string userName, string password, long[] messageid, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("CancelByLoginInfo", new object[]
            {
                        userName,
                        password,
                        messageid,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((int[])(results[0]));
        }

        /// <remarks/>

        public void CancelByLoginInfoAsync(string userName, string password, long[] messageid, int status, string statusmessage)
        {
            this.CancelByLoginInfoAsync(userName, password, messageid, status, statusmessage, null);
        }

        /// <remarks/>

        public void CancelByLoginInfoAsync(string userName, string password, long[] messageid, int status, string statusmessage, object userState)
        {
            if ((this.CancelByLoginInfoOperationCompleted == null))
            {
                this.CancelByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("CancelByLoginInfo", new object[] {
                            userName,
                            password,
                            messageid,
                            status,
                            statusmessage}, this.CancelByLoginInfoOperationCompleted, userState);
        }

        private void OnCancelByLoginInfoOperationCompleted(object arg)
        {
            if ((this.CancelByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelByLoginInfoCompleted(this, new CancelByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/ReceiveByApikey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public ApiReceive[] ReceiveByApikey(string apikey, string lineNumber, short isread, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("ReceiveByApikey", new object[]
            {
                        apikey,
                        lineNumber,
                        isread,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((ApiReceive[])(results[0]));
        }

        /// <remarks/>

        public void ReceiveByApikeyAsync(string apikey, string lineNumber, short isread, int status, string statusmessage)
        {
            this.ReceiveByApikeyAsync(apikey, lineNumber, isread, status, statusmessage, null);
        }

        /// <remarks/>

        public void ReceiveByApikeyAsync(string apikey, string lineNumber, short isread, int status, string statusmessage, object userState)
        {
            if ((this.ReceiveByApikeyOperationCompleted == null))
            {
                this.ReceiveByApikeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveByApikeyOperationCompleted);
            }
            this.InvokeAsync("ReceiveByApikey", new object[] {
                            apikey,
                            lineNumber,
                            isread,
                            status,
                            statusmessage}, this.ReceiveByApikeyOperationCompleted, userState);
        }

        private void OnReceiveByApikeyOperationCompleted(object arg)
        {
            if ((this.ReceiveByApikeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceiveByApikeyCompleted(this, new ReceiveByApikeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/ReceiveByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public ApiReceive[] ReceiveByLoginInfo(string userName, string password, string lineNumber, short isread, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("ReceiveByLoginInfo", new object[]
            {
                        userName,
                        password,
                        lineNumber,
                        isread,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((ApiReceive[])(results[0]));
        }

        /// <remarks/>

        public void ReceiveByLoginInfoAsync(string userName, string password, string lineNumber, short isread, int status, string statusmessage)
        {
            this.ReceiveByLoginInfoAsync(userName, password, lineNumber, isread, status, statusmessage, null);
        }

        /// <remarks/>

        public void ReceiveByLoginInfoAsync(string userName, string password, string lineNumber, short isread, int status, string statusmessage, object userState)
        {
            if ((this.ReceiveByLoginInfoOperationCompleted == null))
            {
                this.ReceiveByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("ReceiveByLoginInfo", new object[] {
                            userName,
                            password,
                            lineNumber,
                            isread,
                            status,
                            statusmessage}, this.ReceiveByLoginInfoOperationCompleted, userState);
        }

        private void OnReceiveByLoginInfoOperationCompleted(object arg)
        {
            if ((this.ReceiveByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceiveByLoginInfoCompleted(this, new ReceiveByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/RemainCreditByApiKey", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long RemainCreditByApiKey(string apikey, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("RemainCreditByApiKey", new object[]
            {
                        apikey,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long)(results[0]));
        }

        /// <remarks/>

        public void RemainCreditByApiKeyAsync(string apikey, int status, string statusmessage)
        {
            this.RemainCreditByApiKeyAsync(apikey, status, statusmessage, null);
        }

        /// <remarks/>

        public void RemainCreditByApiKeyAsync(string apikey, int status, string statusmessage, object userState)
        {
            if ((this.RemainCreditByApiKeyOperationCompleted == null))
            {
                this.RemainCreditByApiKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemainCreditByApiKeyOperationCompleted);
            }
            this.InvokeAsync("RemainCreditByApiKey", new object[] {
                            apikey,
                            status,
                            statusmessage}, this.RemainCreditByApiKeyOperationCompleted, userState);
        }

        private void OnRemainCreditByApiKeyOperationCompleted(object arg)
        {
            if ((this.RemainCreditByApiKeyCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemainCreditByApiKeyCompleted(this, new RemainCreditByApiKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.kavenegar.com/RemainCreditByLoginInfo", RequestNamespace="http://api.kavenegar.com/", ResponseNamespace="http://api.kavenegar.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

        public long RemainCreditByLoginInfo(string userName, string password, ref int status, ref string statusmessage)
        {
            object[] results = this.Invoke("RemainCreditByLoginInfo", new object[]
            {
                        userName,
                        password,
                        status,
                        statusmessage
            });
            status = ((int)(results[1]));
            statusmessage = ((string)(results[2]));
            return ((long)(results[0]));
        }

        /// <remarks/>

        public void RemainCreditByLoginInfoAsync(string userName, string password, int status, string statusmessage)
        {
            this.RemainCreditByLoginInfoAsync(userName, password, status, statusmessage, null);
        }

        /// <remarks/>

        public void RemainCreditByLoginInfoAsync(string userName, string password, int status, string statusmessage, object userState)
        {
            if ((this.RemainCreditByLoginInfoOperationCompleted == null))
            {
                this.RemainCreditByLoginInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemainCreditByLoginInfoOperationCompleted);
            }
            this.InvokeAsync("RemainCreditByLoginInfo", new object[] {
                            userName,
                            password,
                            status,
                            statusmessage}, this.RemainCreditByLoginInfoOperationCompleted, userState);
        }

        private void OnRemainCreditByLoginInfoOperationCompleted(object arg)
        {
            if ((this.RemainCreditByLoginInfoCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemainCreditByLoginInfoCompleted(this, new RemainCreditByLoginInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
