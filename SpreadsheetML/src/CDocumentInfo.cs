using System;
using XMLTag;

namespace SpreadsheetML
{
    /// <summary>
    /// Document properties written as children of o:DocumentProperties; every value is passed
    /// through as text without any checks.
    /// </summary>
    public class CDocumentInfo
    {
        /// <summary>
        /// Specifies the title of the resource. This element is the equivalent of the Title property of the Document Information Panel in the user interface of the Microsoft Excel application.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Contains the subject of the content of the file The subject is specified by the DocumentProperties.Subject property in the Microsoft Excel object model.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Specifies the name of the author of the document.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Specifies the keywords included in the properties of the file. This element is the equivalent of the Keywords property of the Document Information Panel in the user interface of the Microsoft Excel application. This Information is shown by moving the cursor over the Document icon in the file explorer or begin a search for a document with a special Information. 
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// Specifies the Comments text included in the properties of the file. This element is the equivalent of the Comments property of the Summary tab of the Properties dialog box in the user interface of the Microsoft Excel application.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Specifies the name of the last user to save and edit the spreadsheet, range of cells, presentation, or workbook in the case of a Word Processing ML. This element is serialized after each successful save of the file.
        /// </summary>
        public string LastAuthor { get; set; }

        /// <summary>
        /// Specifies the revision number of the document.
        /// </summary>
        public string Revision { get; set; }

        /// <summary>
        /// Contains the name of the application that created the document. This element is serialized after each successful save of the file.
        /// </summary>
        public string AppName { get; set; }


        /// <summary>
        /// Specifies the total elapsed time editing by all users for the file. This element is serialized after each successful save of the file.
        /// </summary>
        public string TotalTime { get; set; }

        /// <summary>
        /// Specifies the last time the contents of the file was printed. The printer software performing the printing of the file is responsible for updating this element.
        /// </summary>
        public string LastPrinted { get; set; }

        /// <summary>
        /// Specifies the time the document was created. This element is serialized when the document is added to the package.
        /// </summary>
        public string Created { get; set; }

        /// <summary>
        /// Specifies the time the file was last changed. This element is serialized after each successful save of the file.
        /// </summary>
        public string LastSaved { get; set; }

        /// <summary>
        /// Specifies the number of pages in the document.
        /// </summary>
        public string Pages { get; set; }

        /// <summary>
        /// Specifies the number of words in the document. 
        /// </summary>
        public string Words { get; set; }

        /// <summary>
        /// Specifies the number of characters in the document. 
        /// </summary>
        public string Characters { get; set; }

        /// <summary>
        /// Specifies the category of the file. This element is the equivalent of the Category property of the Document Information Panel in the user interface of the Microsoft Excel application.
        /// </summary>
        public string Category { get; set; }


        /// <summary>
        /// Specifies the presentation format of the file.
        /// </summary>
        public string PresentationFormat { get; set; }

        /// <summary>
        /// Specifies the manager of the creator of the file. This element is the equivalent of the Manager property of the Document Information Panel in the user interface of the Microsoft Excel application.
        /// </summary>
        public string Manager { get; set; }

        /// <summary>
        /// Specifies the company of the creator of the file. This element is the equivalent of the Company property of the Document Information Panel in the user interface of the Microsoft Excel application.
        /// </summary>
        public string Company { get; set; }

        /// <summary>
        /// Specifies a unique identifier for the resource.
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Specifies the starting point for any hyperlinks in the file that specify relative paths.
        /// </summary>
        public string HyperlinkBase { get; set; }

        /// <summary>
        /// Specifies the number of bytes in the document.
        /// </summary>
        public string Bytes { get; set; }

        /// <summary>
        /// Specifies the number of lines in the document.
        /// </summary>
        public string Lines { get; set; }

        /// <summary>
        /// Specifies the number of paragraphs in the document.
        /// </summary>
        public string Paragraphs { get; set; }

        /// <summary>
        /// Specifies the number of characters with spaces in the document. 
        /// </summary>
        public string CharactersWithSpaces { get; set; }

        /// <summary>
        /// Specifies the version of the file.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Does nothing unless the parent is an o:DocumentProperties element.
        /// </summary>
        public void SetValues(CXMLTag parentTag)
        {
            if (parentTag.TagName == "o:DocumentProperties")
            {
                // A property is written only when it is neither null nor empty, and properties
                // come out in alphabetical order of element name, not in declaration order.
                if ((AppName != null) && (AppName != ""))
                {
                    CXMLTag nodeAppName = new CXMLTag("o:AppName");
                    nodeAppName.Text = AppName; 
                    parentTag.ChildTags.Add(nodeAppName);                    
                }
                if ((Author != null) && (Author != ""))
                {
                    CXMLTag nodeAuthor = new CXMLTag("o:Author");
                    nodeAuthor.Text = Author; 
                    parentTag.ChildTags.Add(nodeAuthor);
                }
                if ((Bytes != null) && (Bytes != ""))
                {
                    CXMLTag nodeBytes = new CXMLTag("o:Bytes");
                    nodeBytes.Text = Bytes; 
                    parentTag.ChildTags.Add(nodeBytes);
                }
                if ((Category != null) && (Category != ""))
                {
                    CXMLTag nodeCategory = new CXMLTag("o:Category");
                    nodeCategory.Text = Category; 
                    parentTag.ChildTags.Add(nodeCategory);
                }
                if ((Characters != null) && (Characters != ""))
                {
                    CXMLTag nodeCharacters = new CXMLTag("o:Characters");
                    nodeCharacters.Text = Characters; 
                    parentTag.ChildTags.Add(nodeCharacters);
                }
                if ((CharactersWithSpaces != null) && (CharactersWithSpaces != ""))
                {
                    CXMLTag nodeCharactersWithSpaces = new CXMLTag("o:CharactersWithSpaces");
                    nodeCharactersWithSpaces.Text = CharactersWithSpaces; 
                    parentTag.ChildTags.Add(nodeCharactersWithSpaces);
                }
                if ((Company != null) && (Company != ""))
                {
                    CXMLTag nodeCompany = new CXMLTag("o:Company");
                    nodeCompany.Text = Company;
                    parentTag.ChildTags.Add(nodeCompany);
                }
                // Created, LastSaved and LastPrinted are free strings, so the caller must already
                // supply them in the format the reader expects.
                if ((Created != null) && (Created != ""))
                {
                    CXMLTag nodeCreated = new CXMLTag("o:Created");
                    nodeCreated.Text = Created; 
                    parentTag.ChildTags.Add(nodeCreated);
                }
                if ((Description != null) && (Description != ""))
                {
                    CXMLTag nodeDescription = new CXMLTag("o:Description");
                    nodeDescription.Text = Description; 
                    parentTag.ChildTags.Add(nodeDescription);
                }
                if ((Guid != null) && (Guid != ""))
                {
                    CXMLTag nodeGuid = new CXMLTag("o:Guid");
                    nodeGuid.Text = Guid;
                    parentTag.ChildTags.Add(nodeGuid);
                }
                if ((HyperlinkBase != null) && (HyperlinkBase != ""))
                {
                    CXMLTag nodeHyperlinkBase = new CXMLTag("o:HyperlinkBase");
                    nodeHyperlinkBase.Text = HyperlinkBase; 
                    parentTag.ChildTags.Add(nodeHyperlinkBase);
                }
                if ((Keywords != null) && (Keywords != ""))
                {
                    CXMLTag nodeKeywords = new CXMLTag("o:Keywords");
                    nodeKeywords.Text = Keywords; 
                    parentTag.ChildTags.Add(nodeKeywords);
                }
                if ((LastAuthor != null) && (LastAuthor != ""))
                {
                    CXMLTag nodeLastAuthor = new CXMLTag("o:LastAuthor");
                    nodeLastAuthor.Text = LastAuthor; 
                    parentTag.ChildTags.Add(nodeLastAuthor);
                }
                if ((LastPrinted != null) && (LastPrinted != ""))
                {
                    CXMLTag nodeLastPrinted = new CXMLTag("o:LastPrinted");
                    nodeLastPrinted.Text = LastPrinted;
                    parentTag.ChildTags.Add(nodeLastPrinted);
                }
                if ((LastSaved != null) && (LastSaved != ""))
                {
                    CXMLTag nodeLastSaved = new CXMLTag("o:LastSaved");
                    nodeLastSaved.Text = LastSaved; 
                    parentTag.ChildTags.Add(nodeLastSaved);
                }
                if ((Lines != null) && (Lines != ""))
                {
                    CXMLTag nodeLines = new CXMLTag("o:Lines");
                    nodeLines.Text = Lines; 
                    parentTag.ChildTags.Add(nodeLines);
                }
                if ((Manager != null) && (Manager != ""))
                {
                    CXMLTag nodeManager = new CXMLTag("o:Manager");
                    nodeManager.Text = Manager; 
                    parentTag.ChildTags.Add(nodeManager);
                }
                if ((Pages != null) && (Pages != ""))
                {
                    CXMLTag nodePages = new CXMLTag("o:Pages");
                    nodePages.Text = Pages; 
                    parentTag.ChildTags.Add(nodePages);
                }
                if ((Paragraphs != null) && (Paragraphs != ""))
                {
                    CXMLTag nodeParagraphs = new CXMLTag("o:Paragraphs");
                    nodeParagraphs.Text = Paragraphs; 
                    parentTag.ChildTags.Add(nodeParagraphs);
                }
                if ((PresentationFormat != null) && (PresentationFormat != ""))
                {
                    CXMLTag nodePresentationFormat = new CXMLTag("o:PresentationFormat");
                    nodePresentationFormat.Text = PresentationFormat; 
                    parentTag.ChildTags.Add(nodePresentationFormat);
                }
                if ((Revision != null) && (Revision != ""))
                {
                    CXMLTag nodeRevision = new CXMLTag("o:Revision");
                    nodeRevision.Text = Revision; 
                    parentTag.ChildTags.Add(nodeRevision);
                }
                if ((Subject != null) && (Subject != ""))
                {
                    CXMLTag nodeSubject = new CXMLTag("o:Subject");
                    nodeSubject.Text = Subject; 
                    parentTag.ChildTags.Add(nodeSubject);
                }
                if ((Title != null) && (Title != ""))
                {
                    CXMLTag nodeTitle = new CXMLTag("o:Title");
                    nodeTitle.Text = Title; 
                    parentTag.ChildTags.Add(nodeTitle); 
                }
                if ((TotalTime != null) && (TotalTime != ""))
                {
                    CXMLTag nodeTotalTime = new CXMLTag("o:TotalTime");
                    nodeTotalTime.Text = TotalTime; 
                    parentTag.ChildTags.Add(nodeTotalTime);
                }
                if ((Version != null) && (Version != ""))
                {
                    CXMLTag nodeVersion = new CXMLTag("o:Version");
                    nodeVersion.Text = Version;
                    parentTag.ChildTags.Add(nodeVersion);
                }
                if ((Words != null) && (Words != ""))
                {
                    CXMLTag nodeWords = new CXMLTag("o:Words");
                    nodeWords.Text = Words; 
                    parentTag.ChildTags.Add(nodeWords);
                }                                
            }
        }
    }
}
