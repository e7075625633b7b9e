/*
 * Builds gate circuits by placing menu items and wiring their ports, then checks how outputs are
 * turned into Boolean functions, simplified and written as VHDL. Nodes get generated names, so
 * every expected string is assembled from each node's Text rather than from fixed names. The
 * simplifier test changes PATH for one step and restores it afterwards, because the tests share
 * one "app" collection and later tests need the real PATH. Expected VHDL text is matched with its
 * exact spacing and CRLF line breaks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Melberia;
using Xunit;

namespace Tests
{
    [Collection("app")]
    public class LogicTests
    {
        /// <summary>
        /// Returns the toolbar or menu item with this name. App.Place uses it to choose which gate
        /// to drop.
        /// </summary>
        static ToolStripMenuItem Gate(string item)
        {
            return App.Get<ToolStripMenuItem>(item);
        }

        /// <summary>
        /// (a*b)+(a*!b), which simplifies to a; returns a, b and the OUT node.
        /// </summary>
        static Node[] DrawSimplifiable()
        {
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node b = App.Place(Gate("vstupToolStripMenuItem"), 10, 100);
            Node inv = App.Place(Gate("iNVToolStripMenuItem"), 60, 120);
            Node and1 = App.Place(Gate("menu2AND"), 120, 10);
            Node and2 = App.Place(Gate("menu2AND"), 120, 100);
            Node or = App.Place(Gate("menu2OR"), 200, 50);
            Node output = App.Place(Gate("výstupToolStripMenuItem"), 280, 70);
            // The third argument is the input port on the target node. The AND and OR gates take
            // port 1 as the left operand and port 2 as the right.
            App.Wire(b, inv, 1);
            App.Wire(a, and1, 1);
            App.Wire(b, and1, 2);
            App.Wire(a, and2, 1);
            App.Wire(inv, and2, 2);
            App.Wire(and1, or, 1);
            App.Wire(and2, or, 2);
            App.Wire(or, output, 1);
            return new[] { a, b, output };
        }

        [Fact]
        public void GetFunctionsFollowsTheWiresOfEachOut()
        {
            App.New();
            ToolStripMenuItem output = Gate("výstupToolStripMenuItem");
            Node a = App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            Node b = App.Place(Gate("vstupToolStripMenuItem"), 10, 80);
            Node and = App.Place(Gate("menu2AND"), 100, 10);
            Node inv = App.Place(Gate("iNVToolStripMenuItem"), 180, 10);
            Node out1 = App.Place(output, 260, 10);
            App.Wire(a, and, 1);
            App.Wire(b, and, 2);
            App.Wire(and, inv, 1);
            App.Wire(inv, out1, 1);
            Node or = App.Place(Gate("menu3OR"), 100, 80);
            Node out2 = App.Place(output, 260, 80);
            // Clicking the OR's input port first and b's port second draws the first wire in
            // reverse. b is still expected as the first operand, which is why out2 reads b+a+b.
            App.ClickPort(or, 1);          // drawn from the input end
            App.ClickPort(b, 1);
            App.Wire(a, or, 2);
            App.Wire(b, or, 3);
            App.Wire(or, out2, 1);
            Node xor = App.Place(Gate("xORToolStripMenuItem"), 100, 150);
            Node out3 = App.Place(output, 260, 150);
            App.Wire(a, xor, 1);
            App.Wire(b, xor, 2);
            App.Wire(xor, out3, 1);
            Node half = App.Place(Gate("menu3AND"), 100, 220);
            Node out4 = App.Place(output, 260, 220);
            App.Wire(a, half, 1);
            // Only one of the three-input AND's ports is wired, so out4's function can't be
            // formed.
            App.Wire(half, out4, 1);
            Node loop = App.Place(Gate("iNVToolStripMenuItem"), 100, 290);
            Node out5 = App.Place(output, 260, 290);
            // The inverter feeds itself, so out5 never reaches an input.
            App.Wire(loop, loop, 1);
            App.Wire(loop, out5, 1);
            // A sixth output with no wire at all. Together with out4 and out5 it accounts for the
            // three "chyba" entries, in placement order.
            App.Place(output, 260, 360);

            Assert.Equal(new[] {
                out1.Text + "=!(" + a.Text + "*" + b.Text + ")",
                out2.Text + "=(" + b.Text + "+" + a.Text + "+" + b.Text + ")",
                out3.Text + "=(" + a.Text + "^" + b.Text + ")",
                "chyba", "chyba", "chyba" }, App.Do(() => App.Form.GetFunctions()).ToArray());
            // The generated name is expected to be the gate type, AND2, followed by digits.
            Assert.Matches("^AND2[0-9]+$", and.Text);
        }

        [Fact]
        public void SimplifyShowsAndStoresTheSimplifiedFunction()
        {
            App.New();
            // With no circuit on the empty canvas, Simplify only reports that nothing was drawn.
            Assert.Equal(new[] { "Žiadny obvod na zjednodušenie!" }, App.Answer(() => App.Item("menuTools", "Zjednoduš").PerformClick()));

            Node[] n = DrawSimplifiable();
            Assert.Equal(new[] { "Zjednodušenie prebehlo úspešne" }, App.Answer(() => App.Item("menuTools", "Zjednoduš").PerformClick()));
            string shown = App.Do(() => ((RichTextBox)App.Field(App.Window("ShowSmplFcn"), "textBoxSmpFcn")).Text);
            // The shown text holds the unsimplified function, with its grouping parentheses, next
            // to the simplified form.
            Assert.Contains(n[2].Text + "=((" + n[0].Text + "*" + n[1].Text + ")+(" + n[0].Text + "*!" + n[1].Text + "))", shown);
            Assert.Contains(n[2].Text + " = " + n[0].Text + ";", shown);
            // The simplified function is also stored, since a*b + a*!b reduces to a. Simplify
            // marks the drawing as changed.
            Assert.Equal(new[] { n[2].Text + " = " + n[0].Text }, App.Form.GetFunctionsContent().ToArray());
            Assert.True(App.Form.GetChanged());

            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", "/nowhere");   // SIS can't reach berkeley-abc
            try
            {
                Assert.Equal(new[] { "Nepodarilo sa zjednodušiť funkciu" }, App.Answer(() => App.Item("menuTools", "Zjednoduš").PerformClick()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void SaveVhdlWritesTheFunctionsSimplifiedOrNot()
        {
            App.New();
            App.Place(Gate("vstupToolStripMenuItem"), 10, 10);
            // A drawing with an input but no output has no function to save.
            Assert.Equal(new[] { "Žiadna výstupná funkcia na uloženie do VHDL!" }, App.Answer(() => App.Item("menuTools", "Ulož do VHDL").PerformClick()));

            App.New();
            Node[] n = DrawSimplifiable();
            string a = n[0].Text, b = n[1].Text, o = n[2].Text;
            string file = App.Temp("obvod.vhdl");
            // Save is run before any simplification, so the VHDL carries the raw and/or
            // expression. The test then reads the file at the path App.Temp gives for obvod.vhdl.
            Assert.Empty(App.Answer(() => App.Item("menuTools", "Ulož do VHDL").PerformClick()));
            string vhdl = File.ReadAllText(file);
            Assert.Contains("entity obvod is\r\nport(" + a + "," + b + ": in bit; " + o + ": out bit);", vhdl);
            Assert.Contains(o + " <= (((" + a + " and " + b + ")) or ((" + a + " and  not " + b + ")));", vhdl);

            App.Answer(() => App.Item("menuTools", "Zjednoduš").PerformClick());
            Assert.Empty(App.Answer(() => App.Item("menuTools", "Ulož do VHDL").PerformClick()));
            vhdl = File.ReadAllText(file);
            // After simplifying, b drops out of the port list because the simplified function no
            // longer uses it.
            Assert.Contains("port(" + a + ": in bit; " + o + ": out bit);", vhdl);
            Assert.Contains(o + "  <= ( " + a + ");", vhdl);

            // a function simplified to a constant: a literal, no port and no stimulus
            Node inv = App.Place(Gate("iNVToolStripMenuItem"), 60, 200);
            Node and = App.Place(Gate("menu2AND"), 120, 200);
            Node o2 = App.Place(Gate("výstupToolStripMenuItem"), 280, 200);
            App.Wire(n[0], inv, 1);
            App.Wire(n[0], and, 1);
            App.Wire(inv, and, 2);
            // a AND NOT a is constant false, so after Simplify o2 is expected as the literal '0'.
            App.Wire(and, o2, 1);
            App.Answer(() => App.Item("menuTools", "Zjednoduš").PerformClick());
            Assert.Empty(App.Answer(() => App.Item("menuTools", "Ulož do VHDL").PerformClick()));
            vhdl = File.ReadAllText(file);
            Assert.Contains(o2.Text + "  <= ( '0');", vhdl);
            // The port map still lists a, and no line assigns not 0 to 0.
            Assert.Contains("port map(" + a + "=>" + a + ", ", vhdl);
            Assert.DoesNotContain("0 <= not 0", vhdl);

            // a negated first operand written the SIS way, as the Simplifier hands it on
            App.Do(() => { App.Form.SetFunctionsContent(new System.Collections.ArrayList { "Y=A'*B" }); App.Form.SetChanged(true); });
            Assert.Empty(App.Answer(() => App.Item("menuTools", "Ulož do VHDL").PerformClick()));
            Assert.Contains("\r\nY <= ( not A and B);", File.ReadAllText(file));
        }
    }
}
