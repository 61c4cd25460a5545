namespace DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    using DRABEZA.Mobile.Web.Courses.Raw;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SISCoursesSoap", Namespace="http://courses.example/")]
    public class SISCourses : System.Web.Services.Protocols.SoapHttpClientProtocol, DRABEZA.Mobile.Web.Courses.Raw.ISISCourses {
        
        private System.Threading.SendOrPostCallback GetCoursesByCourseNumbyASemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCourseByCourseNumForCurrentSemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCoursesByDeptBasicOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCoursesByDeptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentSemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSemesterListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSemesterListSinceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBuildingListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCoursesByDeptForCurrentSemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurriculumbyDeptbyASemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurriculumByDeptForCurrentSemesterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSchoolsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDepartmentsOperationCompleted;

        public SISCourses() {
            this.Url = DRABEZA.Mobile.Web.Impl.Common.WUCRSLURL.URL;
        }

        public SISCourses(string url) {
            this.Url = url;
        }

        public event GetCoursesByCourseNumbyASemesterCompletedEventHandler GetCoursesByCourseNumbyASemesterCompleted;
        
        public event GetCourseByCourseNumForCurrentSemesterCompletedEventHandler GetCourseByCourseNumForCurrentSemesterCompleted;
        
        public event GetCoursesByDeptBasicCompletedEventHandler GetCoursesByDeptBasicCompleted;
        
        public event GetCoursesByDeptCompletedEventHandler GetCoursesByDeptCompleted;
        
        public event GetCurrentSemesterCompletedEventHandler GetCurrentSemesterCompleted;
        
        public event GetSemesterListCompletedEventHandler GetSemesterListCompleted;
        
        public event GetSemesterListSinceCompletedEventHandler GetSemesterListSinceCompleted;
        
        public event GetBuildingListCompletedEventHandler GetBuildingListCompleted;
        
        public event GetCoursesByDeptForCurrentSemesterCompletedEventHandler GetCoursesByDeptForCurrentSemesterCompleted;
        
        public event GetCurriculumbyDeptbyASemesterCompletedEventHandler GetCurriculumbyDeptbyASemesterCompleted;
        
        public event GetCurriculumByDeptForCurrentSemesterCompletedEventHandler GetCurriculumByDeptForCurrentSemesterCompleted;
        
        public event GetSchoolsCompletedEventHandler GetSchoolsCompleted;
        
        public event GetDepartmentsCompletedEventHandler GetDepartmentsCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCoursesByCourseNumbyASemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Course[] GetCoursesByCourseNumbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, string CrsNum) {
            object[] results = this.Invoke("GetCoursesByCourseNumbyASemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd,
                        CrsNum});
            return ((Course[])(results[0]));
        }

        public void GetCoursesByCourseNumbyASemesterAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, string CrsNum) {
            this.GetCoursesByCourseNumbyASemesterAsync(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd, CrsNum, null);
        }

        public void GetCoursesByCourseNumbyASemesterAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, string CrsNum, object userState) {
            if ((this.GetCoursesByCourseNumbyASemesterOperationCompleted == null)) {
                this.GetCoursesByCourseNumbyASemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoursesByCourseNumbyASemesterOperationCompleted);
            }
            this.InvokeAsync("GetCoursesByCourseNumbyASemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd,
                        CrsNum}, this.GetCoursesByCourseNumbyASemesterOperationCompleted, userState);
        }

        private void OnGetCoursesByCourseNumbyASemesterOperationCompleted(object arg) {
            if ((this.GetCoursesByCourseNumbyASemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCoursesByCourseNumbyASemesterCompleted(this, new GetCoursesByCourseNumbyASemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCourseByCourseNumForCurrentSemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Course[] GetCourseByCourseNumForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, string CrsNum) {
            object[] results = this.Invoke("GetCourseByCourseNumForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd,
                        CrsNum});
            return ((Course[])(results[0]));
        }

        public void GetCourseByCourseNumForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, string CrsNum) {
            this.GetCourseByCourseNumForCurrentSemesterAsync(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd, CrsNum, null);
        }

        public void GetCourseByCourseNumForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, string CrsNum, object userState) {
            if ((this.GetCourseByCourseNumForCurrentSemesterOperationCompleted == null)) {
                this.GetCourseByCourseNumForCurrentSemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCourseByCourseNumForCurrentSemesterOperationCompleted);
            }
            this.InvokeAsync("GetCourseByCourseNumForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd,
                        CrsNum}, this.GetCourseByCourseNumForCurrentSemesterOperationCompleted, userState);
        }

        private void OnGetCourseByCourseNumForCurrentSemesterOperationCompleted(object arg) {
            if ((this.GetCourseByCourseNumForCurrentSemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCourseByCourseNumForCurrentSemesterCompleted(this, new GetCourseByCourseNumForCurrentSemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCoursesByDeptBasic", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CourseSection[] GetCoursesByDeptBasic(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            object[] results = this.Invoke("GetCoursesByDeptBasic", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd});
            return ((CourseSection[])(results[0]));
        }

        public void GetCoursesByDeptBasicAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            this.GetCoursesByDeptBasicAsync(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd, null);
        }

        public void GetCoursesByDeptBasicAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, object userState) {
            if ((this.GetCoursesByDeptBasicOperationCompleted == null)) {
                this.GetCoursesByDeptBasicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoursesByDeptBasicOperationCompleted);
            }
            this.InvokeAsync("GetCoursesByDeptBasic", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd}, this.GetCoursesByDeptBasicOperationCompleted, userState);
        }

        private void OnGetCoursesByDeptBasicOperationCompleted(object arg) {
            if ((this.GetCoursesByDeptBasicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCoursesByDeptBasicCompleted(this, new GetCoursesByDeptBasicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCoursesByDept", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CourseSection[] GetCoursesByDept(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            object[] results = this.Invoke("GetCoursesByDept", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd});
            return ((CourseSection[])(results[0]));
        }

        public void GetCoursesByDeptAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            this.GetCoursesByDeptAsync(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd, null);
        }

        public void GetCoursesByDeptAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, object userState) {
            if ((this.GetCoursesByDeptOperationCompleted == null)) {
                this.GetCoursesByDeptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoursesByDeptOperationCompleted);
            }
            this.InvokeAsync("GetCoursesByDept", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd}, this.GetCoursesByDeptOperationCompleted, userState);
        }

        private void OnGetCoursesByDeptOperationCompleted(object arg) {
            if ((this.GetCoursesByDeptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCoursesByDeptCompleted(this, new GetCoursesByDeptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCurrentSemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCurrentSemester(string ApplicationToken, string ApplicationPwd) {
            object[] results = this.Invoke("GetCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd});
            return ((string)(results[0]));
        }

        public void GetCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd) {
            this.GetCurrentSemesterAsync(ApplicationToken, ApplicationPwd, null);
        }

        public void GetCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, object userState) {
            if ((this.GetCurrentSemesterOperationCompleted == null)) {
                this.GetCurrentSemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentSemesterOperationCompleted);
            }
            this.InvokeAsync("GetCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd}, this.GetCurrentSemesterOperationCompleted, userState);
        }

        private void OnGetCurrentSemesterOperationCompleted(object arg) {
            if ((this.GetCurrentSemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentSemesterCompleted(this, new GetCurrentSemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetSemesterList", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSemesterList(string ApplicationToken, string ApplicationPwd) {
            object[] results = this.Invoke("GetSemesterList", new object[] {
                        ApplicationToken,
                        ApplicationPwd});
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetSemesterListAsync(string ApplicationToken, string ApplicationPwd) {
            this.GetSemesterListAsync(ApplicationToken, ApplicationPwd, null);
        }

        public void GetSemesterListAsync(string ApplicationToken, string ApplicationPwd, object userState) {
            if ((this.GetSemesterListOperationCompleted == null)) {
                this.GetSemesterListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSemesterListOperationCompleted);
            }
            this.InvokeAsync("GetSemesterList", new object[] {
                        ApplicationToken,
                        ApplicationPwd}, this.GetSemesterListOperationCompleted, userState);
        }

        private void OnGetSemesterListOperationCompleted(object arg) {
            if ((this.GetSemesterListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSemesterListCompleted(this, new GetSemesterListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetSemesterListSince", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSemesterListSince(string ApplicationToken, string ApplicationPwd, string DeptCd, string SchCd, string SortSemester) {
            object[] results = this.Invoke("GetSemesterListSince", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        DeptCd,
                        SchCd,
                        SortSemester});
            return ((System.Data.DataSet)(results[0]));
        }

        public void GetSemesterListSinceAsync(string ApplicationToken, string ApplicationPwd, string DeptCd, string SchCd, string SortSemester) {
            this.GetSemesterListSinceAsync(ApplicationToken, ApplicationPwd, DeptCd, SchCd, SortSemester, null);
        }

        public void GetSemesterListSinceAsync(string ApplicationToken, string ApplicationPwd, string DeptCd, string SchCd, string SortSemester, object userState) {
            if ((this.GetSemesterListSinceOperationCompleted == null)) {
                this.GetSemesterListSinceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSemesterListSinceOperationCompleted);
            }
            this.InvokeAsync("GetSemesterListSince", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        DeptCd,
                        SchCd,
                        SortSemester}, this.GetSemesterListSinceOperationCompleted, userState);
        }

        private void OnGetSemesterListSinceOperationCompleted(object arg) {
            if ((this.GetSemesterListSinceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSemesterListSinceCompleted(this, new GetSemesterListSinceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetBuildingList", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Building[] GetBuildingList(string ApplicationToken, string ApplicationPwd) {
            object[] results = this.Invoke("GetBuildingList", new object[] {
                        ApplicationToken,
                        ApplicationPwd});
            return ((Building[])(results[0]));
        }

        public void GetBuildingListAsync(string ApplicationToken, string ApplicationPwd) {
            this.GetBuildingListAsync(ApplicationToken, ApplicationPwd, null);
        }

        public void GetBuildingListAsync(string ApplicationToken, string ApplicationPwd, object userState) {
            if ((this.GetBuildingListOperationCompleted == null)) {
                this.GetBuildingListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBuildingListOperationCompleted);
            }
            this.InvokeAsync("GetBuildingList", new object[] {
                        ApplicationToken,
                        ApplicationPwd}, this.GetBuildingListOperationCompleted, userState);
        }

        private void OnGetBuildingListOperationCompleted(object arg) {
            if ((this.GetBuildingListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBuildingListCompleted(this, new GetBuildingListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCoursesByDeptForCurrentSemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CourseSection[] GetCoursesByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            object[] results = this.Invoke("GetCoursesByDeptForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd});
            return ((CourseSection[])(results[0]));
        }

        public void GetCoursesByDeptForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            this.GetCoursesByDeptForCurrentSemesterAsync(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd, null);
        }

        public void GetCoursesByDeptForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, object userState) {
            if ((this.GetCoursesByDeptForCurrentSemesterOperationCompleted == null)) {
                this.GetCoursesByDeptForCurrentSemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCoursesByDeptForCurrentSemesterOperationCompleted);
            }
            this.InvokeAsync("GetCoursesByDeptForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd}, this.GetCoursesByDeptForCurrentSemesterOperationCompleted, userState);
        }

        private void OnGetCoursesByDeptForCurrentSemesterOperationCompleted(object arg) {
            if ((this.GetCoursesByDeptForCurrentSemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCoursesByDeptForCurrentSemesterCompleted(this, new GetCoursesByDeptForCurrentSemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCurriculumbyDeptbyASemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Curriculum[] GetCurriculumbyDeptbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            object[] results = this.Invoke("GetCurriculumbyDeptbyASemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd});
            return ((Curriculum[])(results[0]));
        }

        public void GetCurriculumbyDeptbyASemesterAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            this.GetCurriculumbyDeptbyASemesterAsync(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd, null);
        }

        public void GetCurriculumbyDeptbyASemesterAsync(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, object userState) {
            if ((this.GetCurriculumbyDeptbyASemesterOperationCompleted == null)) {
                this.GetCurriculumbyDeptbyASemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurriculumbyDeptbyASemesterOperationCompleted);
            }
            this.InvokeAsync("GetCurriculumbyDeptbyASemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SortSemester,
                        SchoolCd,
                        DeptCd}, this.GetCurriculumbyDeptbyASemesterOperationCompleted, userState);
        }

        private void OnGetCurriculumbyDeptbyASemesterOperationCompleted(object arg) {
            if ((this.GetCurriculumbyDeptbyASemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurriculumbyDeptbyASemesterCompleted(this, new GetCurriculumbyDeptbyASemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetCurriculumByDeptForCurrentSemester", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Curriculum[] GetCurriculumByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            object[] results = this.Invoke("GetCurriculumByDeptForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd});
            return ((Curriculum[])(results[0]));
        }

        public void GetCurriculumByDeptForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            this.GetCurriculumByDeptForCurrentSemesterAsync(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd, null);
        }

        public void GetCurriculumByDeptForCurrentSemesterAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, object userState) {
            if ((this.GetCurriculumByDeptForCurrentSemesterOperationCompleted == null)) {
                this.GetCurriculumByDeptForCurrentSemesterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurriculumByDeptForCurrentSemesterOperationCompleted);
            }
            this.InvokeAsync("GetCurriculumByDeptForCurrentSemester", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        DeptCd}, this.GetCurriculumByDeptForCurrentSemesterOperationCompleted, userState);
        }

        private void OnGetCurriculumByDeptForCurrentSemesterOperationCompleted(object arg) {
            if ((this.GetCurriculumByDeptForCurrentSemesterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurriculumByDeptForCurrentSemesterCompleted(this, new GetCurriculumByDeptForCurrentSemesterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetSchools", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public School[] GetSchools(string ApplicationToken, string ApplicationPwd) {
            object[] results = this.Invoke("GetSchools", new object[] {
                        ApplicationToken,
                        ApplicationPwd});
            return ((School[])(results[0]));
        }

        public void GetSchoolsAsync(string ApplicationToken, string ApplicationPwd) {
            this.GetSchoolsAsync(ApplicationToken, ApplicationPwd, null);
        }

        public void GetSchoolsAsync(string ApplicationToken, string ApplicationPwd, object userState) {
            if ((this.GetSchoolsOperationCompleted == null)) {
                this.GetSchoolsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSchoolsOperationCompleted);
            }
            this.InvokeAsync("GetSchools", new object[] {
                        ApplicationToken,
                        ApplicationPwd}, this.GetSchoolsOperationCompleted, userState);
        }

        private void OnGetSchoolsOperationCompleted(object arg) {
            if ((this.GetSchoolsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSchoolsCompleted(this, new GetSchoolsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://courses.example/GetDepartments", RequestNamespace="http://courses.example/", ResponseNamespace="http://courses.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Departments[] GetDepartments(string ApplicationToken, string ApplicationPwd, string SchoolCd, string Semester) {
            object[] results = this.Invoke("GetDepartments", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        Semester});
            return ((Departments[])(results[0]));
        }

        public void GetDepartmentsAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string Semester) {
            this.GetDepartmentsAsync(ApplicationToken, ApplicationPwd, SchoolCd, Semester, null);
        }

        public void GetDepartmentsAsync(string ApplicationToken, string ApplicationPwd, string SchoolCd, string Semester, object userState) {
            if ((this.GetDepartmentsOperationCompleted == null)) {
                this.GetDepartmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDepartmentsOperationCompleted);
            }
            this.InvokeAsync("GetDepartments", new object[] {
                        ApplicationToken,
                        ApplicationPwd,
                        SchoolCd,
                        Semester}, this.GetDepartmentsOperationCompleted, userState);
        }

        private void OnGetDepartmentsOperationCompleted(object arg) {
            if ((this.GetDepartmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDepartmentsCompleted(this, new GetDepartmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        DRABEZA.Mobile.Web.Courses.Raw.IBuilding[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetBuildingList(string ApplicationToken, string ApplicationPwd) {
            DRABEZA.Mobile.Web.Courses.Raw.IBuilding[] retVal = this.GetBuildingList(ApplicationToken, ApplicationPwd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICourse[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCourseByCourseNumForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd, string CrsNum) {
            DRABEZA.Mobile.Web.Courses.Raw.ICourse[] retVal = this.GetCourseByCourseNumForCurrentSemester(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd, CrsNum);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICourse[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCoursesByCourseNumbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd, string CrsNum) {
            DRABEZA.Mobile.Web.Courses.Raw.ICourse[] retVal = this.GetCoursesByCourseNumbyASemester(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd, CrsNum);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCoursesByDept(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] retVal = this.GetCoursesByDept(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCoursesByDeptBasic(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] retVal = this.GetCoursesByDeptBasic(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCoursesByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] retVal = this.GetCoursesByDeptForCurrentSemester(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICurriculum[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCurriculumbyDeptbyASemester(string ApplicationToken, string ApplicationPwd, string SortSemester, string SchoolCd, string DeptCd) {
            DRABEZA.Mobile.Web.Courses.Raw.ICurriculum[] retVal = this.GetCurriculumbyDeptbyASemester(ApplicationToken, ApplicationPwd, SortSemester, SchoolCd, DeptCd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ICurriculum[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetCurriculumByDeptForCurrentSemester(string ApplicationToken, string ApplicationPwd, string SchoolCd, string DeptCd) {
            DRABEZA.Mobile.Web.Courses.Raw.ICurriculum[] retVal = this.GetCurriculumByDeptForCurrentSemester(ApplicationToken, ApplicationPwd, SchoolCd, DeptCd);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.IDepartments[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetDepartments(string ApplicationToken, string ApplicationPwd, string SchoolCd, string Semester) {
            DRABEZA.Mobile.Web.Courses.Raw.IDepartments[] retVal = this.GetDepartments(ApplicationToken, ApplicationPwd, SchoolCd, Semester);
            return retVal;
        }

        DRABEZA.Mobile.Web.Courses.Raw.ISchool[] DRABEZA.Mobile.Web.Courses.Raw.ISISCourses.GetSchools(string ApplicationToken, string ApplicationPwd) {
            DRABEZA.Mobile.Web.Courses.Raw.ISchool[] retVal = this.GetSchools(ApplicationToken, ApplicationPwd);
            return retVal;
        }
    }
}
