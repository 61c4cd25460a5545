#pragma warning disable 1591

namespace DRABEZA.Mobile.Web.Impl.Android.acadinfo.drabeza.edu {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetDepartmentsCompletedEventHandler(object sender, GetDepartmentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetSchoolsCompletedEventHandler(object sender, GetSchoolsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCoursesByDeptCompletedEventHandler(object sender, GetCoursesByDeptCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCoursesByDeptBasicCompletedEventHandler(object sender, GetCoursesByDeptBasicCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCurrentSemesterCompletedEventHandler(object sender, GetCurrentSemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCoursesByDeptForCurrentSemesterCompletedEventHandler(object sender, GetCoursesByDeptForCurrentSemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCoursesByCourseNumbyASemesterCompletedEventHandler(object sender, GetCoursesByCourseNumbyASemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCourseByCourseNumForCurrentSemesterCompletedEventHandler(object sender, GetCourseByCourseNumForCurrentSemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetSemesterListCompletedEventHandler(object sender, GetSemesterListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetSemesterListSinceCompletedEventHandler(object sender, GetSemesterListSinceCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCurriculumbyDeptbyASemesterCompletedEventHandler(object sender, GetCurriculumbyDeptbyASemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetCurriculumByDeptForCurrentSemesterCompletedEventHandler(object sender, GetCurriculumByDeptForCurrentSemesterCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XamarinStudio", "8.2.3.16")]
    public delegate void GetBuildingListCompletedEventHandler(object sender, GetBuildingListCompletedEventArgs e);
}

#pragma warning restore 1591
