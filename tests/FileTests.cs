/*
 * Drives the file menu end to end through the App helpers and checks the canvas and the written
 * files. PNML and KISS input are each opened from a temporary file, read back as node and
 * connection text, and then saved and compared. Each action runs inside App.Answer, whose returned
 * list the assertions treat as the messages raised, so an empty list means the step passed
 * quietly. App.New runs first in every test so that drawings from earlier tests in the shared
 * "app" collection don't leak in.
 */
using System.IO;
using System.Linq;
using Melberia;
using Xunit;

namespace Tests
{
    [Collection("app")]
    public class FileTests
    {
        /// <summary>
        /// Two places and one transition joined by two arcs. P1 has a name and a marking of 0, P2
        /// only a marking of 2, and the arcs come in both element and self-closing form.
        /// </summary>
        const string Pnml = @"<pnml>
<net id=""n1"">
<place id=""P1""><name><value>P1</value></name>
<initialMarking><value>0</value></initialMarking>
<graphics><position x=""100"" y=""60""/></graphics></place>
<place id=""P2""><initialMarking><value>2</value></initialMarking>
<graphics><position x=""300"" y=""70""/></graphics></place>
<transition id=""T1""><graphics><position x=""200"" y=""150""/></graphics></transition>
<arc id=""A1"" source=""P1"" target=""T1""></arc>
<arc id=""A2"" source=""T1"" target=""P2""/>
</net>
</pnml>";

        /// <summary>
        /// Three transition lines over states s0 and s1, each written as input pattern, present
        /// state, next state and output. The save test expects these exact bytes back.
        /// </summary>
        const string Kiss = ".model fsm1\n.i 2\n.o 1\n.p 3\n.s 2\n00 s0 s1 1\n01 s1 s1 0\n1- s1 s0 1\n.end\n";

        [Fact]
        public void OpenPnmlDrawsTheNetAndSavePnmlWritesItBack()
        {
            // Each menu action is wrapped in App.Answer. A second argument is passed as the file
            // name the action should use.
            App.New();
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Otvor PNML...").PerformClick(), App.Temp("in.pnml", Pnml)));

            // NodeObj.Name is expected to be PLACE followed by the initial marking, so a marking
            // of 0 gives PLACE0 and 2 gives PLACE2. Left and Top take the graphics position.
            Assert.Equal(new[] { "P1 PLACE0 100 60", "P2 PLACE2 300 70", "T1 TRANSITION 200 150" },
                App.Form.Nodes.Cast<Node>().Select(n => n.Text + " " + n.NodeObj.Name + " " + n.NodeObj.Left + " " + n.NodeObj.Top));
            Assert.Equal(new[] { "A1 P1 T1", "A2 T1 P2" },
                App.Form.Connections.Cast<Connection>().Select(c => c.Name + " " + c.StartNode.Text + " " + c.EndNode.Text));

            string saved = App.Temp("out.pnml");
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Ulož PNML...").PerformClick(), saved));
            string text = File.ReadAllText(saved);
            // The written net id is expected to be obvod whatever the input net id was, here n1.
            Assert.Contains("<net id=\"obvod\">", text);
            Assert.Contains("<place id=\"P1\">", text);
            // The lazy match ties the marking 2 and the position 300,70 to P2's own element rather
            // than to any later element.
            Assert.Matches("<place id=\"P2\">[\\s\\S]*?<value>2</value>[\\s\\S]*?<position x=\"300\" y=\"70\" />", text);
            Assert.Contains("<transition id=\"T1\">", text);
            Assert.Contains("<position x=\"200\" y=\"150\" />", text);
            Assert.Contains("<arc id=\"A1\" source=\"P1\" target=\"T1\">", text);
            Assert.Contains("<arc id=\"A2\" source=\"T1\" target=\"P2\">", text);

            // a failed save keeps the net
            Assert.Single(App.Answer(() => App.Item("menuFile", "Ulož PNML...").PerformClick(), "/nowhere/out.pnml"));
            // The save to an unreachable directory raised exactly one message, and the three nodes
            // and two connections from the open are still in place.
            Assert.Equal(3, App.Form.Nodes.Count);
            Assert.Equal(2, App.Form.Connections.Count);
        }

        [Fact]
        public void OpenPnmlTakesAnyChildOrderAndDefaultPositions()
        {
            App.New();
            // Elements arrive out of document order, and inside P1 the graphics come before the
            // initialMarking. P2 and T1 have no position.
            string net = "<pnml><net id=\"n1\">" +
                "<place id=\"P2\"><initialMarking><value>1</value></initialMarking></place>" +
                "<place id=\"P1\"><graphics><position x=\"100\" y=\"60\"/></graphics><initialMarking><value>3</value></initialMarking></place>" +
                "<transition id=\"T1\"><name><value>T1</value></name></transition>" +
                "<arc id=\"A1\" source=\"P1\" target=\"T1\"/></net></pnml>";
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Otvor PNML...").PerformClick(), App.Temp("order.pnml", net)));
            // P2 and T1 lack graphics and are expected at 10,10 and 40,10. P1 keeps its given
            // 100,60, and its marking 3 still gives PLACE3.
            Assert.Equal(new[] { "P2 PLACE1 10 10", "P1 PLACE3 100 60", "T1 TRANSITION 40 10" },
                App.Form.Nodes.Cast<Node>().Select(n => n.Text + " " + n.NodeObj.Name + " " + n.NodeObj.Left + " " + n.NodeObj.Top));
            Assert.Single(App.Form.Connections);
        }

        [Fact]
        public void OpenKissDrawsTheStatesAndSaveKissWritesItBack()
        {
            App.New();
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Otvor KISS...").PerformClick(), App.Temp("in.kiss", Kiss)));

            Assert.Equal(new[] { "s0 STATE", "s1 STATE" }, App.Form.Nodes.Cast<Node>().Select(n => n.Text + " " + n.NodeObj.Name));
            // Each connection is named input/output, so the line "00 s0 s1 1" becomes "00/1" from
            // s0 to s1. The line "01 s1 s1 0" makes a self-loop on s1.
            Assert.Equal(new[] { "00/1 s0 s1", "01/0 s1 s1", "1-/1 s1 s0" },
                App.Form.Connections.Cast<Connection>().Select(c => c.Name + " " + c.StartNode.Text + " " + c.EndNode.Text));

            string saved = App.Temp("out.kiss");
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Uloz KISS...").PerformClick(), saved));
            // Line endings are normalized so the byte comparison holds whether the saver writes
            // CRLF or LF.
            Assert.Equal(Kiss, File.ReadAllText(saved).Replace("\r\n", "\n"));

            // 23 states: one node each, every transition wired
            string ring = ".i 1\n.o 1\n.p 23\n.s 23\n" + string.Concat(Enumerable.Range(0, 23).Select(i => "1 s" + i + " s" + (i + 1) % 23 + " 0\n")) + ".end\n";
            Assert.Empty(App.Answer(() => App.Item("menuFile", "Otvor KISS...").PerformClick(), App.Temp("ring.kiss", ring)));
            Assert.Equal(23, App.Form.Nodes.Count);
            Assert.Equal(23, App.Form.Connections.Count);
        }

        [Fact]
        public void BadInputEndsInThePluginsMessage()
        {
            App.New();
            // P9 is not declared in the net, so arc A2 points at no node.
            string bad = Pnml.Replace("target=\"P2\"", "target=\"P9\"");
            Assert.Equal(new[] { "Nastala chyba pri načítaní súboru\r\n(Nekorektný vstup)" },
                App.Answer(() => App.Item("menuFile", "Otvor PNML...").PerformClick(), App.Temp("bad.pnml", bad)));
            // The failed open leaves no node behind.
            Assert.Empty(App.Form.Nodes);

            // With the canvas empty after the failed open, saving KISS is expected to raise the
            // save error.
            Assert.Equal(new[] { "Nastala chyba pri uložení súboru!" },
                App.Answer(() => App.Item("menuFile", "Uloz KISS...").PerformClick(), App.Temp("none.kiss")));
        }
    }
}
