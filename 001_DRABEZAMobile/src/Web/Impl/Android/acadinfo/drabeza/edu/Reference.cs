#pragma warning disable 1591

namespace DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class Building : DRABEZA.Mobile.Web.Courses.Raw.IBuilding
    {
        
        public string Code;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.Code { get
        {
            return this.Code;
        }}
        
        public string Name;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.Name { get
        {
            return this.Name;
        }}

        public string ShortName;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.ShortName { get
        {
            return this.ShortName;
        }}
        
        public string Area;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.Area { get
        {
            return this.Area;
        }}
        
        public int ID;

        int DRABEZA.Mobile.Web.Courses.Raw.IBuilding.ID { get
        {
            return this.ID;
        }}
        
        public string Latitude;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.Latitude { get
        {
            return this.Latitude;
        }}
        
        public string Longitude;

        string DRABEZA.Mobile.Web.Courses.Raw.IBuilding.Longitude { get
        {
            return this.Longitude;
        }}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class Course : DRABEZA.Mobile.Web.Courses.Raw.ICourse
    {
        
        public string SortSemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.SortSemester { get
        {
            return this.SortSemester;
        }}

        public string DisplaySemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.DisplaySemester { get
        {
            return this.DisplaySemester;
        }}
        
        public string SchoolCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.SchoolCD { get
        {
            return this.SchoolCD;
        }}
        
        public string SchoolName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.SchoolName { get
        {
            return this.SchoolName;
        }}
        
        public string DeptCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.DeptCD { get
        {
            return this.DeptCD;
        }}
        
        public string Departmentname;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.Departmentname { get
        {
            return this.Departmentname;
        }}

        public RelatedCourses[] RelatedCourses;

        DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses[] DRABEZA.Mobile.Web.Courses.Raw.ICourse.RelatedCourses { get
        {
            var result = RelatedCourses;
            return result;
        } }
        
        public CourseAttributes[] CourseAttributes;

        DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes[] DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseAttributes { get
        {
            var result = CourseAttributes;
            return result;
        } }
        
        public CourseSection[] CourseSections;

        DRABEZA.Mobile.Web.Courses.Raw.ICourseSection[] DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseSections { get
        {
            var result = CourseSections;
            return result;
        } }
        
        public string CourseCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseCD { get
        {
            return this.CourseCD;
        }}
        
        public string CourseURL;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseURL { get
        {
            return this.CourseURL;
        }}
        
        public string CourseNumber;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseNumber { get
        {
            return this.CourseNumber;
        }}
        
        public string CourseTitle;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.CourseTitle { get
        {
            return this.CourseTitle;
        }}
        
        public string Description;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.Description { get
        {
            return this.Description;
        }}
        
        public string Credits;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourse.Credits { get
        {
            return this.Credits;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class CourseSection : DRABEZA.Mobile.Web.Courses.Raw.ICourseSection
    {
        
        public string coursenumber;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.coursenumber { get
        {
            return this.coursenumber;
        }}
        
        public string Section;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.Section { get
        {
            return this.Section;
        }}
        
        public string SectionType;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.SectionType { get
        {
            return this.SectionType;
        }}
        
        public string secdescr;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.secdescr { get
        {
            return this.secdescr;
        }}
        
        public string SectionTitle;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.SectionTitle { get
        {
            return this.SectionTitle;
        }}
        
        public string day;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.day { get
        {
            return this.day;
        }}
        
        public string bldg;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.bldg { get
        {
            return this.bldg;
        }}
        
        public string room;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.room { get
        {
            return this.room;
        }}
        
        public string StartTime;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.StartTime { get
        {
            return this.StartTime;
        }}
        
        public string endtime;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.endtime { get
        {
            return this.endtime;
        }}
        
        public string instr;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.instr { get
        {
            return this.instr;
        }}
        
        public string examcode;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.examcode { get
        {
            return this.examcode;
        }}
        
        public string examdesc;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.examdesc { get
        {
            return this.examdesc;
        }}
        
        public string examstart;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.examstart { get
        {
            return this.examstart;
        }}
        
        public string examend;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.examend { get
        {
            return this.examend;
        }}
        
        public string departmentname;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.departmentname { get
        {
            return this.departmentname;
        }}
        
        public string deptsname;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.deptsname { get
        {
            return this.deptsname;
        }}
        
        public string EnrollCnt;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.EnrollCnt { get
        {
            return this.EnrollCnt;
        }}
        
        public string EnrollLimit;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.EnrollLimit { get
        {
            return this.EnrollLimit;
        }}
        
        public string WaitCnt;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.WaitCnt { get
        {
            return this.WaitCnt;
        }}
        
        public string finalExam;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.finalExam { get
        {
            return this.finalExam;
        }}
        
        public string finalExamLocation;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.finalExamLocation { get
        {
            return this.finalExamLocation;
        }}
        
        public string AltExamLoc;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.AltExamLoc { get
        {
            return this.AltExamLoc;
        }}
        
        public string AltExamRoom;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.AltExamRoom { get
        {
            return this.AltExamRoom;
        }}
        
        public string AltExamBldgName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.AltExamBldgName { get
        {
            return this.AltExamBldgName;
        }}
        
        public string subsemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.subsemester { get
        {
            return this.subsemester;
        }}
        
        public string subsemcode;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.subsemcode { get
        {
            return this.subsemcode;
        }}
        
        public string displaysemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.displaysemester { get
        {
            return this.displaysemester;
        }}
        
        public string sortsemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.sortsemester { get
        {
            return this.sortsemester;
        }}
        
        public Instructors[] Instructors;

        DRABEZA.Mobile.Web.Courses.Raw.IInstructors[] DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.Instructors { get
        {
            var result = Instructors;
            return result;
        } }
        
        public RoomSchedule[] RoomSchedule;

        DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule[] DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.RoomSchedule { get
        {
            var result = RoomSchedule;
            return result;
        } }
        
        public string SyllabusURL;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseSection.SyllabusURL { get
        {
            return this.SyllabusURL;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class Curriculum : DRABEZA.Mobile.Web.Courses.Raw.ICurriculum
    {
        
        public string FrequencyOffered;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.FrequencyOffered { get
        {
            return this.FrequencyOffered;
        }}
        
        public string SortSemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.SortSemester { get
        {
            return this.SortSemester;
        }}

        public string DisplaySemester;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.DisplaySemester { get
        {
            return this.DisplaySemester;
        }}
        
        public string SchoolCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.SchoolCD { get
        {
            return this.SchoolCD;
        }}
        
        public string SchoolName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.SchoolName { get
        {
            return this.SchoolName;
        }}
        
        public string DeptCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.DeptCD { get
        {
            return this.DeptCD;
        }}
        
        public string Departmentname;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.Departmentname { get
        {
            return this.Departmentname;
        }}

        public RelatedCourses[] RelatedCourses;

        DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses[] DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.RelatedCourses { get
        {
            var result = RelatedCourses;
            return result;
        } }
        
        public CourseAttributes[] CourseAttributes;

        DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes[] DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.CourseAttributes { get
        {
            var result = CourseAttributes;
            return result;
        } }
        
        public string CourseCD;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.CourseCD { get
        {
            return this.CourseCD;
        }}
        
        public string CourseURL;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.CourseURL { get
        {
            return this.CourseURL;
        }}
        
        public string CourseNumber;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.CourseNumber { get
        {
            return this.CourseNumber;
        }}
        
        public string CourseTitle;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.CourseTitle { get
        {
            return this.CourseTitle;
        }}
        
        public string Description;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.Description { get
        {
            return this.Description;
        }}
        
        public string Credits;

        string DRABEZA.Mobile.Web.Courses.Raw.ICurriculum.Credits { get
        {
            return this.Credits;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class Departments : DRABEZA.Mobile.Web.Courses.Raw.IDepartments
    {
        
        public string SchoolCode;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.SchoolCode { get
        {
            return this.SchoolCode;
        }}
        
        public string DepartmentCode;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.DepartmentCode { get
        {
            return this.DepartmentCode;
        }}
        
        public string Semester;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.Semester { get
        {
            return this.Semester;
        }}
        
        public string DepartmentName;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.DepartmentName { get
        {
            return this.DepartmentName;
        }}
        
        public string ShortName;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.ShortName { get
        {
            return this.ShortName;
        }}
        
        public string Header;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.Header { get
        {
            return this.Header;
        }}
        
        public string URL;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.URL { get
        {
            return this.URL;
        }}
        
        public string CampusBox;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.CampusBox { get
        {
            return this.CampusBox;
        }}
        
        public string SortSemester;

        string DRABEZA.Mobile.Web.Courses.Raw.IDepartments.SortSemester { get
        {
            return this.SortSemester;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class School : DRABEZA.Mobile.Web.Courses.Raw.ISchool
    {
        
        public string Code;

        string DRABEZA.Mobile.Web.Courses.Raw.ISchool.Code { get
        {
            return this.Code;
        }}
        
        public string Name;

        string DRABEZA.Mobile.Web.Courses.Raw.ISchool.Name { get
        {
            return this.Name;
        }}
        
        public string URL;

        string DRABEZA.Mobile.Web.Courses.Raw.ISchool.URL { get
        {
            return this.URL;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class RelatedCourses : DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses
    {
        
        public string sameasschoolcd;

        string DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses.sameasschoolcd { get
        {
            return this.sameasschoolcd;
        }}
        
        public string sameasdeptcd;

        string DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses.sameasdeptcd { get
        {
            return this.sameasdeptcd;
        }}
        
        public string sameascrsno;

        string DRABEZA.Mobile.Web.Courses.Raw.IRelatedCourses.sameascrsno { get
        {
            return this.sameascrsno;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class CourseAttributes : DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes
    {
        
        public string Shortname;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.Shortname { get
        {
            return this.Shortname;
        }}
        
        public string FullName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.FullName { get
        {
            return this.FullName;
        }}
        
        public string ATTROwnerShortName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.ATTROwnerShortName { get
        {
            return this.ATTROwnerShortName;
        }}
        
        public string ATTROwnerFullName;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.ATTROwnerFullName { get
        {
            return this.ATTROwnerFullName;
        }}
        
        public string ATTRGroup;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.ATTRGroup { get
        {
            return this.ATTRGroup;
        }}
        
        public string PrintCd;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.PrintCd { get
        {
            return this.PrintCd;
        }}
        
        public string Title;

        string DRABEZA.Mobile.Web.Courses.Raw.ICourseAttributes.Title { get
        {
            return this.Title;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class Instructors : DRABEZA.Mobile.Web.Courses.Raw.IInstructors
    {
        
        public string teacherName;

        string DRABEZA.Mobile.Web.Courses.Raw.IInstructors.teacherName { get
        {
            return this.teacherName;
        }}
        
        public string IsPrimary;

        string DRABEZA.Mobile.Web.Courses.Raw.IInstructors.IsPrimary { get
        {
            return this.IsPrimary;
        }}
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://courses.drabeza.edu/")]
    public partial class RoomSchedule : DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule
    {
        
        public string BuildingName;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.BuildingName { get
        {
            return this.BuildingName;
        }}
        
        public string Day;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.Day { get
        {
            return this.Day;
        }}
        
        public string Bldg;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.Bldg { get
        {
            return this.Bldg;
        }}
        
        public string Room;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.Room { get
        {
            return this.Room;
        }}
        
        public string StartTime;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.StartTime { get
        {
            return this.StartTime;
        }}
        
        public string Endtime;

        string DRABEZA.Mobile.Web.Courses.Raw.IRoomSchedule.Endtime { get
        {
            return this.Endtime;
        }}
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCoursesByCourseNumbyASemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCoursesByCourseNumbyASemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Course[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Course[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCourseByCourseNumForCurrentSemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCourseByCourseNumForCurrentSemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Course[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Course[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCoursesByDeptBasicCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCoursesByDeptBasicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CourseSection[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CourseSection[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCoursesByDeptCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCoursesByDeptCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CourseSection[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CourseSection[])(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCurrentSemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCurrentSemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSemesterListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSemesterListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSemesterListSinceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSemesterListSinceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetBuildingListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBuildingListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Building[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Building[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCoursesByDeptForCurrentSemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCoursesByDeptForCurrentSemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CourseSection[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CourseSection[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCurriculumbyDeptbyASemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCurriculumbyDeptbyASemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Curriculum[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Curriculum[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCurriculumByDeptForCurrentSemesterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCurriculumByDeptForCurrentSemesterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Curriculum[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Curriculum[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSchoolsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSchoolsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public School[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((School[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDepartmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDepartmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Departments[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Departments[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
