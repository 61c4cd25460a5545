// Readies the PDF.js viewer page for PDFViewerApplication.open; it runs once the page has loaded,
// before the downloaded file is opened.
(function () {
	var options = window.PDFViewerApplicationOptions;
	if (options) {
		options.set("defaultZoomValue", "page-width");
		options.set("sidebarViewOnLoad", 0);
	}
	return !!window.PDFViewerApplication;
})();
