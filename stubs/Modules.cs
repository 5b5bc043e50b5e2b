// Stand-ins for the modules that the preview panels show, which are other parts of the client:
// each shows its module name in a label.
using System.Drawing;
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;

namespace PELDEBEX.Client.StandIns
{
	public class ModuleStandIn : BaseUserControl
	{
		public ModuleStandIn()
		{
			Controls.Add(new Label { Text = ModuleName, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
		}
	}

	[Module("SeniorSystem.Viewer.Modules.ctrlSeniorSystemViewer")] public sealed class SeniorSystemViewer : ModuleStandIn { }
	[Module("FunctionsIndex.Viewer.Modules.ctrlFunctionsIndexViewer")] public sealed class FunctionsIndexViewer : ModuleStandIn { }
	[Module("CodesRegistry.Viewer.Modules.ctrlCodesRegistryViewer")] public sealed class CodesRegistryViewer : ModuleStandIn { }
	[Module("VarCharts.Viewer.Modules.ctrlVarChartsViewer")] public sealed class VarChartsViewer : ModuleStandIn { }
	[Module("Glossary.Viewer.Modules.ctrlGlossaryViewer")] public sealed class GlossaryViewer : ModuleStandIn { }
	[Module("KnowledgeBox.Viewer.Modules.ctrlKnowledgeBoxViewer")] public sealed class KnowledgeBoxViewer : ModuleStandIn { }
	[Module("Network.Viewer.Modules.ctrlNetworkViewer")] public sealed class NetworkViewer : ModuleStandIn { }
	[Module("DevRefCard.Viewer.Modules.ctrlDevRefCardViewer")] public sealed class DevRefCardViewer : ModuleStandIn { }
	[Module("DevIndex.Viewer.Modules.ctrlDevIndexViewer")] public sealed class DevIndexViewer : ModuleStandIn { }
	[Module("Books.Viewer.Modules.ctrlBooksViewer")] public sealed class BooksViewer : ModuleStandIn { }
	[Module("Myths.Viewer.Modules.ctrlMythsViewer")] public sealed class MythsViewer : ModuleStandIn { }
	[Module("Genealogy.Viewer.Modules.ctrlGenealogyViewer")] public sealed class GenealogyViewer : ModuleStandIn { }
	[Module("Highlights.Viewer.Modules.ctrlHighlightsViewer")] public sealed class HighlightsViewer : ModuleStandIn { }
	[Module("SiteExplorer.Viewer.Modules.ctrlSiteExplorerViewer")] public sealed class SiteExplorerViewer : ModuleStandIn { }
	[Module("Email.Preview.Modules.ctrlEmailPreview")] public sealed class EmailPreview : ModuleStandIn { }
	[Module("Fax.Viewer.Modules.ctrlFaxViewer")] public sealed class FaxViewer : ModuleStandIn { }
	[Module("Recording.Viewer.Modules.ctrlRecordingViewer")] public sealed class RecordingViewer : ModuleStandIn { }
	[Module("Scan.Preview.Modules.ctrlScanPreview")] public sealed class ScanPreview : ModuleStandIn { }
	[Module("Phone.Viewer.Modules.ctrlPhoneLineViewer")] public sealed class PhoneLineViewer : ModuleStandIn { }
	[Module("Calendar.Viewer.Modules.ctrlCalendarViewer")] public sealed class CalendarViewer : ModuleStandIn { }
	[Module("Note.Viewer.Modules.ctrlNoteViewer")] public sealed class NoteViewer : ModuleStandIn { }
	[Module("Task.Module.Preview")] public sealed class TaskPreview : ModuleStandIn { }
	[Module("Opportunity.Module.Preview")] public sealed class OpportunityPreview : ModuleStandIn { }
	[Module("Opportunity.Module.SalePreview")] public sealed class SalePreview : ModuleStandIn { }
}
