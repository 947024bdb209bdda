/*
 * Serves the application's help and support screens. GetHelp turns a model and view name into an
 * anchor on the static help index page under Content/help_doc. ListHelpTree builds JSON array text
 * of Help categories and HelpNode entries by recursing through BuildTree, IsLeaf,
 * RenderChildrenList and BuildCategoryHeader, and BuildTree, IsLeaf and RenderChildrenList each
 * open their own data context. ArchiveLogFiles packs log files into numbered ZIP files in the temp
 * folder and returns their bare names; DownloadZipFile accepts one such bare name and streams that
 * file from the same folder. About fills license and version details for its view.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Models;
using Ionic.Zip;
using System.Reflection;
using System.Text;
using GuidHelper;

namespace bravator.Controllers
{
    [Table( Name = "Helps" )]
    [AllowedModes( ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal )]
    public class HelpController : ControllerBase
    {
        /// <summary>
        /// Default upper bound for one archive, in bytes, replaced by the supportMaxArchiveSize app
        /// setting when present; archives roll over at 90% of it, which is 18432000 bytes for this
        /// default.
        /// </summary>
        private const int defaultSupportMaxArchiveSize = 20480000;
        /// <summary>
        /// Default file mask for Directory.GetFiles, replaced by the supportLogFilePattern app
        /// setting when present; it is matched only in the top level of each log folder.
        /// </summary>
        private const string defaultSupportLogFilePattern = "*.log";

        /// <summary>
        /// Fills view data for the About view from the license of the current application mode;
        /// with no license the count falls back to 0 and the expiration shows today's UTC date
        /// instead.
        /// </summary>
        public ActionResult About()
        {
            using(CymeToDataContext dcNorbetra = new CymeToDataContext( ))
            {
                ViewData[ "MobileLicenseCount" ] = 0;

                var theApplicationModeLicense = Helpers.NorbetraLicense.Load( ApplicationMode.Current );

                ViewData[ "LicenseCount" ] = theApplicationModeLicense != null ? theApplicationModeLicense.MaxUsers : 0;
                ViewData[ "RegistrationExpiration" ] = theApplicationModeLicense != null ? theApplicationModeLicense.Expiration.ToShortDateString( ) : DateTime.UtcNow.ToShortDateString( );
                // Version of the assembly this controller is built into, formatted as
                // major.minor.build.revision.
                ViewData[ "ProgramVersion" ] = Assembly.GetExecutingAssembly( ).GetName( ).Version.ToString( );
                ViewData[ "DatabaseVersion" ] = "Unknown";

                return View( "About" );
            }
        }

        /// <summary>
        /// Collects log files from the site's Logs folder, an optional Mobile folder and one
        /// machine-wide folder chosen by whether the current user is mobile, then packs them into
        /// numbered ZIP files in the temp folder. The JSON message holds the archive names joined
        /// by '|', for example stem-0.zip|stem-1.zip. Any exception, including an unparsable
        /// setting or a missing Logs folder, is logged and returned as success false with the
        /// exception message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult ArchiveLogFiles( )
        {
            MTLogger.Log( "ArchiveLogFiles" );

            // Read once up front: it selects the machine-wide folder below and adds Mobile_ to the
            // archive name.
            bool isMobile = NorbetraUser.CurrentUser.IsMobile;


            MTLogger.Log( string.Format("Mobile: {0}", isMobile));

            try
            {
                string logFilePattern = defaultSupportLogFilePattern;
                // The key is checked before reading so that an absent setting keeps the default
                // instead of becoming null.
                if( WebConfigurationManager.AppSettings.AllKeys.Contains( "supportLogFilePattern" ) )
                    logFilePattern = WebConfigurationManager.AppSettings[ "supportLogFilePattern" ];

                int supportMaxArchiveSize = defaultSupportMaxArchiveSize;
                if( WebConfigurationManager.AppSettings.AllKeys.Contains( "supportMaxArchiveSize" ) )
                    supportMaxArchiveSize = Convert.ToInt32( WebConfigurationManager.AppSettings[ "supportMaxArchiveSize" ] );

                var paths = new List<string>( );

                // The Logs folder is added without an existence check, so if it is missing
                // Directory.GetFiles throws and the request returns the error message.
                var folderPath = HostingEnvironment.MapPath( @"~/Logs" );
                MTLogger.Log("Log files path: " + folderPath);
                paths.Add( folderPath );

                folderPath = HostingEnvironment.MapPath( @"~/Mobile" );
                if (Directory.Exists(folderPath))
                {
                    MTLogger.Log("Mobile log files path: " + folderPath);
                    paths.Add( folderPath );
                }
                else
                {
                    MTLogger.Log("NOT FOUND: Mobile log files path: " + folderPath);
                }

                if( isMobile )
                {
                    // Mobile users get the mobile install logs and everyone else the alerting
                    // logs; both live under the machine-wide application data folder, and a folder
                    // is searched only when it exists.
                    folderPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), @"Fluke\Logs\Mobile" );
                    if (Directory.Exists(folderPath))
                    {
                        MTLogger.Log("Mobile install log files path: " + folderPath);
                        paths.Add(folderPath);
                    }
                    else
                    {
                        MTLogger.Log("NOT FOUND: Mobile install log files path: " + folderPath);
                    }
                }
                else
                {
                    folderPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), @"Fluke\Logs\Alerting" );
                    if (Directory.Exists(folderPath))
                    {
                        MTLogger.Log("Alerting log files path: " + folderPath);
                        paths.Add(folderPath);
                    }
                    else
                    {
                        MTLogger.Log("NOT FOUND: Alerting log files path: " + folderPath);
                    }
                }

                var logFiles = new List<string>( );

                foreach( var path in paths )
                {
                    // Only files directly in each folder are taken; files with the same name in
                    // two folders are both kept and renamed inside the archive below.
                    var files = Directory.GetFiles( path, logFilePattern, SearchOption.TopDirectoryOnly );

                    logFiles.AddRange( files );
                }

                // With no files, no archive is created and a localized message is returned with
                // success false.
                if( logFiles.Count == 0 )
                {
                    return Json( new { success = false, message = L.__( "NO_LOG_FILES_TO_ARCHIVE_MSG" ) } );
                }

                // Name stem shared by every archive of this call: a fixed prefix, Mobile_ for
                // mobile users, the machine name and the local timestamp; each archive appends
                // -index.zip.
                var archiveFilePrefix = @"METTEAM_" + ( isMobile ? "Mobile_" : string.Empty ) + Environment.MachineName + "_" + DateTime.Now.ToString( "yyyyMMdd_hhmmss" ) + "_Logs_for_Support";
                var currentArchivePath = string.Empty;
                // Bare names, not full paths, matching what DownloadZipFile accepts: it refuses
                // separators and looks only in the temp folder.
                var archiveFiles = new List<string>( );

                int archiveIndex = 0;
                // Starts true so the first file opens archive 0; afterwards it turns true again
                // only when the saved archive reaches the size threshold.
                var needsNewArchive = true;

                ZipFile zipFile = null;
                
                foreach( var filePath in logFiles )
                {

                    if( needsNewArchive )
                    {
                        needsNewArchive = false;
                        var archiveFileName = string.Format( "{0}-{1}.zip", archiveFilePrefix, archiveIndex++ );
                        currentArchivePath = Path.Combine( Path.GetTempPath( ), archiveFileName );
                        
                        archiveFiles.Add( archiveFileName );

                        MTLogger.Log("Creating new ZIP archive for log files " + currentArchivePath + "...");

                        // The previous ZipFile is disposed only after its contents were saved
                        // following its last added file, so nothing is lost by replacing it.
                        if(zipFile != null)
                        {
                            zipFile.Dispose();
                        }

                        // ParallelDeflateThreshold -1 turns off DotNetZip's parallel compression,
                        // and UTF-8 is used for an entry name only when the default encoding
                        // cannot store it.
                        zipFile = new ZipFile
                        {
                            ParallelDeflateThreshold = -1,
                            AlternateEncoding = Encoding.UTF8,
                            AlternateEncodingUsage = ZipOption.AsNecessary
                        };
                    }

                    MTLogger.Log("Adding log file " + filePath + " to ZIP archive " + currentArchivePath);

                    var filebytes = System.IO.File.ReadAllBytes(filePath);
                    // Entries are named by file name, with a numeric prefix added when that name is
                    // already in the archive.
                    var entryName = new System.IO.FileInfo(filePath).Name;
                    // For three files named app.log from different folders, the entries become
                    // app.log, 1_app.log and 2_app.log.
                    for( int n = 1; zipFile.ContainsEntry( entryName ); n++ )
                        entryName = n + "_" + new System.IO.FileInfo(filePath).Name;
                    zipFile.AddEntry(entryName, filebytes);

                    // Saving after every added file rewrites the archive on disk, so its real
                    // compressed size can be checked before the next file is added.
                    zipFile.Save(currentArchivePath);
                    
                    var archiveFile = new FileInfo(currentArchivePath);
                    // Rolls over at 90% of the limit, 18432000 bytes with the default of 20480000.
                    // The file that crosses the threshold stays in the current archive, and a
                    // single file is never split, so an archive can end up larger than the limit.
                    if( archiveFile.Length >= supportMaxArchiveSize * .9 )
                    {
                        MTLogger.Log(string.Format("Current ZIP archive size: {0}", archiveFile.Length));
                        needsNewArchive = true;
                    }
                }

                // Releases the last open archive; its contents were already saved inside the loop.
                if(zipFile != null)
                {
                    zipFile.Dispose();
                }

                return Json( new { success = true, message = string.Join( "|", archiveFiles ) } );
            }
            catch( Exception ex )
            {
                MTLogger.Log(ex);
                return Json( new { success = false, message = ex.Message } );
            }
        }

        /// <summary>
        /// Sends one ZIP from the temp folder as an attachment by writing its bytes straight to the
        /// response and ending it. Every path returns null, so a refused name, a missing file or a
        /// logged exception sends no file.
        /// </summary>
        [HttpGet]
        public FileResult DownloadZipFile( string file )
        {
            if( file == null ) return null;
            // Names containing a path or volume separator are refused so the file can only come
            // from the temp folder itself.
            if( file.Contains( @"/" ) || file.Contains( @"\" ) || file.Contains( @":" ) ) return null;

            // Only names ending in .zip are served, in any letter case.
            if( !Path.GetExtension( file ).Equals( @".zip", StringComparison.InvariantCultureIgnoreCase ) ) return null;

            MTLogger.Log( @"DownloadZipFile" );
            MTLogger.Log(@"  File: " + file);

            try
            {
                // The name is combined with the temp folder, the same folder ArchiveLogFiles
                // writes its archives to.
                var path = Path.Combine( Path.GetTempPath( ), file );
                
                MTLogger.Log(@"Path: " + path);

                // A missing file is only logged, and the caller still gets null.
                if(System.IO.File.Exists(path))
                {
                    MTLogger.Log(@"Getting file bytes...");
                    byte[] filebytes = System.IO.File.ReadAllBytes(path);

                    MTLogger.Log(@"Initiating file download for " + file + "...");
                    this.Response.AddHeader("Content-Disposition", "attachment; filename=\"" + file + "\"");
                    this.Response.AddHeader("Content-Length", filebytes.Length.ToString());
                    this.Response.BinaryWrite(filebytes);
                    this.Response.End();
                }
                else
                {
                    MTLogger.Log(@"Unable to find file: " + path);
                }
            }
            catch( Exception ex )
            {
                MTLogger.Log( ex );
            }
            
            return null;
        }

        public ActionResult EditHelp( string Screen, string Control )
        {
            return View();
        }

         /// <summary>
         /// Redirects to the static help index page with a hash anchor derived from a model name
         /// and a view name. The names are lowercased, remapped by the switch, pluralized and then
         /// matched against *.htm file names in Content/help_doc. A matching file's stem becomes
         /// #!stem, a topic number set by the switch becomes #number, and no match becomes
         /// #!search=model. A null model redirects to the index page with no anchor.
         /// </summary>
         [AllowedModes( ModuleType.ALL )]
        public ActionResult GetHelp( string theModel, string theView )
        {
            MTLogger.Log(@"GetHelp");

            MTLogger.Log(@" model: " + theModel);
            MTLogger.Log(@" view: " + theView);

            if(theModel == null)
            {
                return Redirect( @"~/Content/help_doc/index.html" );
            }

            // Lowercasing first makes every switch case and comparison below case-insensitive;
            // theView must not be null once theModel is set.
            theModel = theModel.ToLower();
            theView = theView.ToLower();
            // Drops any query string, so edit?id=5 is compared as edit.
            string[] viewparts = theView.Split('?');
            theView = viewparts[0];

            // Set only by a few special cases; when set, it replaces the file-based anchor at the
            // end, but only when some help file matched.
            string helpTopicNumber = null;

            // special cases
            switch(theModel)
            {
                // Each case rewrites the model to the stem of its help page name, often choosing
                // by view; a model with no case keeps its own name. For example, model
                // assetservices with any view becomes asset with topic 1104, so the redirect ends
                // in #1104 provided a help file matches.
                case "alerting":
                    theModel = theView == "getengineconfig" ? "alertengineconfiguration" : "alertingschedules";
                    break;
                case "asset":
                    theModel = theView == "combineworkorders" ? "combineworkorders" :
                                    theView == "listrelationships" ? "assetTree" :
                                    theView == "customerrecall" ? "recallcustomerportal" :
                                    theView == "customerdelinquent" ? "delinquentcustomerportal" :
                                    theView == "customeredit" ? "assetscustomerportal" :
                                    theModel;
                    break;
                case "assetservice":
                case "assetservices":
                    theModel = "asset";
                    helpTopicNumber = "1104";
                    break;
                case "auditing":
                    theModel = theView == "viewlog" ? "historyLog" : theModel;
                    break;
                case "callsheet":
                    theModel = theView == "customercallsheetview" ? "inworkcustomerportal" :
                                theView == "batch" ? "workorderbatch" :
                                theView == "ambientconditions" ? "workordergetambient" :
                                    "workorder";
                    break;
                case "callsheetlog":
                    theModel = "workordertabs";
                    helpTopicNumber = "1065";
                    break;
                case "callsheetresult":
                case "point":
                    theModel = "workordertabs";
                    break;
                case "compassimport":
                    theModel = "compass";
                    break;
                case "config":
                    theModel = theView == "edit" ? "menusecurity" :
                                    theView == "editmetcal" ? "metcalsecurity" :
                                        theModel;
                    break;
                case "contact":
                    theModel = "contacts2";
                    break;
                case "cubytimport":
                    theModel = "cubyt";
                    break;
                case "datatool":
                    theModel = "datacleanup";
                    break;
                case "estimateitem":
                    theModel = theView == "editquotedefault" ? "quote" :
                                    theView == "editquotepart" ? "addidelemodiquotpartortype" :
                                        theModel;
                    break;
                case "facility":
                    theModel = theView == "listrelationships" ? "facilitytree" : "facilities";
                    break;
                case "facilityjoblink":
                    theModel = "addingfacilitiestojobnumbers";
                    break;
                case "help":
                    theModel = theView == "about" ? "about" : theModel;
                    break;
                case "import":
                    theModel = theView == "editimport" ? "runimport" :
                                    theView == "editimportdefinition" ? "importdefinition" :
                                        theModel ;
                    break;
                case "invoice":
                    theModel = "billing";
                    break;
                case "jobnumber":
                    theModel = "jobnumbers2";
                    break;
                case "labor":
                    theModel = "addingLabor";
                    break;
                case "license":
                    theModel = theView == "loggedinusers" ? "loggedinusers" :
                                        theView == "import" ? "enterregistrationcode" :
                                        theView == "register" ? "register" :
                                        theModel;
                    break;
                case "manualtemplate":
                    theModel = theView == "createorresumecalibration" ? "manualtemplatecalibratescreen" : theModel;
                    break;
                case "mettempiiimport":
                    theModel = "mettempii";
                    break;
                case "mobile":
                    theModel = theView == "mobileconfig" ? "mobileconfiguration" : theModel ;
                    break;
                case "part":
                    theModel = "parts3";
                    break;
                case "printcertbatch":
                    theModel = "batchprinting";
                    break;
                case "procedure":
                    theModel = "procedures2";
                    break;
                case "receiving":
                    theModel = theView == "bulk" ? "bulkreceiving" : theModel;
                    break;
                case "report":
                    theModel = theView == "reportbrowser" ? "customreports" :
                                        theView == "customerreportbrowser" ? "reportscustomerportal" :
                                        theModel;
                    break;
                case "securitygroup":
                    theModel = theView == "editcontrolsecurity" ? "menusecurity" : "groups";
                    break;
                case "servicetype": 
                    theModel = "services";
                    break;
                case "shared":
                    theModel = theView == "find" ? "finddialogs" :
                                        theView == "multifind" ? "finddialogs" :
                                        theView == "editnote" ? "noteeditor" :
                                        theModel;
                    break;
                case "shipment":
                    theModel = "shipping";
                    break;
                case "shipmentitem":
                    theModel = "tabs";
                    helpTopicNumber = "1082";
                    break;
                case "template":
                    theModel = "datasheettemplate";
                    break;
                case "typeproceduredefault":
                    theModel = "procedures";
                    break;
                case "validation":
                    theModel = theView == "create" ? "adddatacheck" : "datachecks";
                    break;
                // All of these extended data models share one help page stem.
                case "assetex":
                case "callsheetex":
                case "callsheetresultex":
                case "extendeddata":
                case "facilityex":
                case "partex":
                case "problemreportex":
                case "procedureex":
                case "toolassignmentex":
                case "typesex":
                    theModel = "extendeddata22";
                    break;
                default:
                    break;
            }

            MTLogger.Log(@"After special casing - model: " + theModel + "  view: " + theView);

            // Two candidates are built. For a final y (except config), model becomes ies and
            // modelPlural stays unchanged. Otherwise modelPlural gains s, or es for address,
            // unless the name ends in ing or s or is about or config. For example, asset gives
            // modelPlural assets and model asset, and history gives model histories and
            // modelPlural history.
            string modelPlural = theModel;
            var model = theModel;
            if( model.EndsWith( "y" ) && !model.Equals( "config" ) )
                model = model.Substring( 0, model.Length - 1 ) + "ies";
            else
                if( !model.EndsWith( "ing" ) && !model.EndsWith( "s" ) && !String.IsNullOrEmpty( model ) && !model.Equals( "about" ) && !model.Equals( "config" ) )
                    modelPlural = model.Equals( "address" ) ? modelPlural + "es" : modelPlural + "s";

            // Full paths of the help pages, searched in three passes from most to least specific:
            // file name starting with modelPlural, then starting with model, then containing
            // model. Each pass takes the first match in the order GetFiles returns.
            string[] HelpFiles = Directory.GetFiles( Request.MapPath( "~/Content/help_doc" ), "*.htm" );
            string FileURL = HelpFiles.FirstOrDefault( w => Path.GetFileName( w ).ToLower().StartsWith( modelPlural ) );

            MTLogger.Log(@"After plural StartsWith check: " + FileURL);

            if( FileURL == null )
                FileURL = HelpFiles.FirstOrDefault( w => Path.GetFileName( w ).ToLower().StartsWith( model.ToLower() ) );

            MTLogger.Log(@"After StartsWith check: " + FileURL);

            if( FileURL == null )
                FileURL = HelpFiles.FirstOrDefault( w => Path.GetFileName( w ).ToLower().Contains( model.ToLower() ) );

            MTLogger.Log(@"After Contains check: " + FileURL);

            // No page matched, so the help page's search anchor is used with the model name, and
            // any topic number is ignored.
            if( FileURL == null )
                FileURL = "#!search=" + model;
            else
            {
                MTLogger.Log(@"Parsing URL...");
                // Paths from GetFiles carry separators, so this branch runs for every match: a
                // path ending in assets.htm becomes #!assets by cutting the file name at its first
                // dot.
                if( FileURL.Contains( Path.DirectorySeparatorChar ) )
                {
                    FileURL = Path.GetFileName( FileURL );
                    if( FileURL.Contains( "." ) )
                        FileURL = FileURL.Substring( 0, FileURL.IndexOf( '.' ) );
                    FileURL = "#!" + FileURL;
                    // A topic number replaces the page anchor and has no ! after the hash, giving
                    // for example #1065.
                    if( !string.IsNullOrWhiteSpace(helpTopicNumber) )
                        FileURL = string.Concat("#", helpTopicNumber);
                }
                else
                    FileURL = "#!cover";
            }

            MTLogger.Log(@"Resulting Help file: " + FileURL);
            return Redirect( "~/Content/help_doc/index.html" + FileURL );
        }

        /// <summary>
        /// Returns the stored HTML of the active, non-deleted HelpNode with this id, or a localized
        /// message in bold when no such node exists.
        /// </summary>
        public string GetHelpNodeContent( Guid HelpNodeUID )
        {
            string ContentHTML = null;
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                HelpNode node = dcNorbetra.HelpNode.Where( hn => hn.nHelpNodeUID == HelpNodeUID && hn.lActive != 0 && hn.lDeleted == 0 ).FirstOrDefault();

                if( node == null )
                {
                    ContentHTML = "<b>" + L.__("CONTENT_UNAVAILABLE_MSG") + "</b>";
                }
                else
                {
                    ContentHTML = node.cContent;
                }
            }

            return ContentHTML;
        }

        /// <summary>
        /// Builds the whole help tree as JSON array text: each top-level Help category that has
        /// content, via BuildTree, followed by top-level HelpNode entries. Every item is appended
        /// with a trailing comma that is later removed. For two categories A and B and one node N,
        /// the text goes from [A,B, to [A,B, then to [A,B,{N}, and finally to [A,B,{N}]. With
        /// nothing to show, the result is [].
        /// </summary>
        public string ListHelpTree()
        {
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                // A null parent marks a top-level category; inactive or deleted rows are left out
                // here and at every level below.
                List<Help> lstHelp = dcNorbetra.Help.Where( node => node.nHelpParentUID == null && node.lActive != 0 && node.lDeleted == 0 ).ToList();

                StringBuilder sbContent = new StringBuilder();    

                sbContent.Append( "[" );

                foreach( Help Node in lstHelp )
                {
                    string tree = BuildTree( Node.nHelpUID );
                    // A category with no content comes back empty and is skipped, so no stray
                    // comma is added for it.
                    if( tree.Length > 0 )
                    {
                        sbContent.Append( tree );
                        sbContent.Append( "," );
                    }
                }

                // A length above 1 means at least one category was appended after the opening
                // bracket, so its trailing comma is removed.
                if( sbContent.Length > 1 )
                    sbContent = RemoveDelimiter( sbContent );

                // A null id makes RenderChildrenList match nodes that have no parent, which are
                // the nodes hanging directly off the root.
                string childList = RenderChildrenList( null );
                if( sbContent.Length > 1 && childList.Length > 0 )
                    sbContent.Append( "," );
                sbContent.Append( childList );

                // Every node from RenderChildrenList ends in a comma, so a non-empty list always
                // leaves one comma to remove.
                if( childList.Length > 0 )
                    sbContent = RemoveDelimiter( sbContent );

                sbContent.Append( "]" );

                return sbContent.ToString();             
            }
        }

        /// <summary>
        /// Renders one category as a JSON object made of its header and a children array. The array
        /// holds its non-empty subcategories, built recursively, followed by its HelpNode entries.
        /// A category with neither active subcategories nor active nodes yields an empty string, so
        /// the caller can drop it. Each level opens new data contexts here and in IsLeaf and
        /// RenderChildrenList, so deeper trees issue more queries.
        /// </summary>
        private string BuildTree( Guid HelpUID )
        {
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                
                bool leaf = IsLeaf( HelpUID );
                if( leaf )
                {
                    //do not build empty categories.
                    return string.Empty;
                }
                StringBuilder sbNode = new StringBuilder();    

                sbNode.Append( "{" );
                sbNode.Append( BuildCategoryHeader( HelpUID ) );

                // A null parent is coalesced to KnownGuids.GuidNewRecord so the comparison can run
                // inside the query.
                List<Help> lstHelpNodes = dcNorbetra.Help.Where( node => ( node.nHelpParentUID ?? GuidHelper.KnownGuids.GuidNewRecord) == HelpUID 
                                                                        && node.lActive != 0 
                                                                        && node.lDeleted == 0 ).ToList();

                if( !leaf )
                {
                    sbNode.Append( ",\"children\": [" );

                    foreach( Help Item in lstHelpNodes )
                    {
                        bool itmLeaf = IsLeaf( Item.nHelpUID );

                        if( itmLeaf )
                        {
                            // do not build empty categories.
                        }
                        else
                        {
                            sbNode.Append( BuildTree( Item.nHelpUID ) );
                            sbNode.Append( "," );
                        }
                    }

                    // Leaf nodes follow the subcategories in the same array; when every
                    // subcategory was empty and there are no nodes, the array stays [] and no
                    // comma is removed.
                    sbNode.Append( RenderChildrenList( HelpUID ) );
                    // Removes the last comma, which is present whenever children were appended.
                    if( sbNode[ sbNode.Length - 1 ] == ',' )
                        sbNode = RemoveDelimiter( sbNode );
                    sbNode.Append( "]" );
                }

                sbNode.Append( "}" );
                
                return sbNode.ToString();
            }
            
        }

        /// <summary>
        /// Renders every active, non-deleted HelpNode whose parent is HelpUID as a JSON object
        /// marked leaf true, each followed by a comma that callers strip. A null HelpUID selects
        /// nodes with no parent, because both sides coalesce to the same value. Returns an empty
        /// string when no node matches.
        /// </summary>
        private string RenderChildrenList( Guid? HelpUID )
        {
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                StringBuilder sbChildList = new StringBuilder();    

                List<HelpNode> lstHelpNodes = dcNorbetra.HelpNode.Where( hn => ( hn.nHelpParentUID ?? GuidHelper.KnownGuids.GuidNewRecord) 
                                                                                == ( HelpUID ?? GuidHelper.KnownGuids.GuidNewRecord)
                                                                            && hn.lActive != 0 
                                                                            && hn.lDeleted == 0 ).ToList();

                foreach( HelpNode Node in lstHelpNodes )
                {
                    sbChildList.Append( "{" );

                    sbChildList.Append( "\"nHelpNodeUID\": \"" );
                    sbChildList.Append( Node.nHelpNodeUID );
                    sbChildList.Append( "\"," );

                    sbChildList.Append( "\"assetModel\": \"" );
                    sbChildList.Append( Node.cModel );
                    sbChildList.Append( "\"," );

                    sbChildList.Append( "\"view\": \"" );
                    sbChildList.Append( Node.cView );
                    sbChildList.Append( "\"," );

                    // The id is node followed by the view and then the model, so view edit with
                    // model asset gives nodeeditasset.
                    sbChildList.Append( "\"id\": \"node" );
                    sbChildList.Append( Node.cView );
                    sbChildList.Append( Node.cModel );
                    sbChildList.Append( "\"," );

                    sbChildList.Append( "\"text\": \"" );
                    sbChildList.Append( Node.cTitle );
                    sbChildList.Append ("\",");

                    sbChildList.Append( "\"leaf\": true" );

                    sbChildList.Append( "}," );

                }

                return sbChildList.ToString();
            }
        }

        /// <summary>
        /// True only when no active, non-deleted Help category and no such HelpNode has this id as
        /// its parent; finding a child category returns false before HelpNode is queried.
        /// </summary>
        private bool IsLeaf( Guid HelpUID )
        {
            using( CymeToDataContext dcNorbetra = new CymeToDataContext() )
            {
                
                Help parent = dcNorbetra.Help.Where( node => ( node.nHelpParentUID ?? GuidHelper.KnownGuids.GuidNewRecord) == HelpUID
                                                                            && node.lActive != 0 
                                                                            && node.lDeleted == 0 ).FirstOrDefault();

                if( parent != null )
                {
                    return false;
                }

                HelpNode parentNode = dcNorbetra.HelpNode.Where( node => ( node.nHelpParentUID ?? GuidHelper.KnownGuids.GuidNewRecord) == HelpUID 
                                                                                && node.lActive != 0 
                                                                                & node.lDeleted == 0 ).FirstOrDefault();

                return ( parentNode == null );
            }
        }

        /// <summary>
        /// Writes the category's fields without braces, for BuildTree to wrap: its id, expanded
        /// true, its title and a lowercase leaf flag. BuildTree calls it only after IsLeaf returned
        /// false, so there the flag renders as false, at the cost of one more IsLeaf query.
        /// </summary>
        private string BuildCategoryHeader( Guid HelpUID )
        {
            Help Category = Help.Retrieve( HelpUID );
            StringBuilder sbCategoryHeader = new StringBuilder();

            sbCategoryHeader.Append("\"HelpUID\": \"");
            sbCategoryHeader.Append(HelpUID);
            sbCategoryHeader.Append("\",\"expanded\": true,");

            sbCategoryHeader.Append( "\"text\": \"" );
            sbCategoryHeader.Append(Category.cTitle);
            sbCategoryHeader.Append("\", \"leaf\": ");
            sbCategoryHeader.Append(IsLeaf(HelpUID).ToString().ToLower());

            return sbCategoryHeader.ToString();
        }

        /// <summary>
        /// Drops the last character in place and returns the same builder; callers use it only when
        /// that character is a trailing comma, and an empty builder would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private StringBuilder RemoveDelimiter( StringBuilder input )
        {
            return input.Remove( input.Length - 1, 1 );
        }
    }
}
