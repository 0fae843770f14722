/*
 * Turns a pasted or loaded node-and-edge listing into a text block that adds a hop-count distance
 * matrix. Compile_Click strips whitespace from the input and slices out the Vector list and the
 * per-node Array edge lists. It pairs them by index into Node objects, runs CalculatePath for
 * every ordered pair of nodes, and packs the results into 128-character strings. openLog_Click and
 * pasteButton_Click only fill the input box. The check box state is saved to a settings file, and
 * the constructor reads it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HeatMap
{
    public partial class HeatMap : Form
    {
        private string settingsPath = "settings.heatmap";
        private string[] settings;
        public HeatMap()
        {
            // Creating an empty file on first run lets ReadAllLines below succeed with zero lines,
            // so the check box keeps its designer default.
            if (!File.Exists(settingsPath))
            {
                File.Create(settingsPath).Close();
            }
            // Must run before the settings loop, because checkComp is created here. Setting
            // Checked to true raises CheckedChanged, which rewrites the file with the same line.
            InitializeComponent();
            settings = File.ReadAllLines(settingsPath);
            foreach (string setting in settings)
            {
                if (setting.Contains("Alternative Compilation:"))
                {
                    switch (setting)
                    {
                        case "Alternative Compilation: True":
                            checkComp.Checked = true;
                            break;
                        case "Alternative Compilation: False":
                            checkComp.Checked = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// id is the node's index in grid, and connections holds grid indexes. CalculatePath
        /// overwrites Parent on every search.
        /// </summary>
        public class Node
        {
            public int id;
            public Vector position = new Vector(0f, 0f, 0f);
            public List<int> connections = new List<int>();
            public bool visited;
            public float F;
            public float G;
            public float H;
            public int lvl;
            public Node Parent;

            public Node(int id, Vector position)
            {
                this.id = id;
                this.position = position;
            }

        }

        public class Vector
        {
            public float x;
            public float y;
            public float z;

            public Vector(float x, float y, float z)
            {
                this.x = x;
                this.y = y;
                this.z = z;
            }
        }

        private void inputBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void Compile_Click(object sender, EventArgs e)
        {
            //PATHFINDING
            try
            {
                outputBox.ForeColor = System.Drawing.Color.Black;
                outputBox.Text = "";
                // All whitespace is removed first, so the markers searched below ("Vector", ");",
                // "(Array", ");}") match whatever the spacing was.
                String input = new string(inputBox.Text.Where(c => !Char.IsWhiteSpace(c)).ToArray());
                input = input.Trim();
                // Takes the text from the first "Vector" up to the first ");". For example,
                // "Array(Vector(0,0,0),Vector(1,0,0));" gives "Vector(0,0,0),Vector(1,0,0)", which
                // splits on ")," into "Vector(0,0,0" and "Vector(1,0,0)".
                String isolatedVectors = input.Substring(input.IndexOf("Vector"), input.IndexOf(");") - input.IndexOf("Vector"));
                String[] vectors = isolatedVectors.Split(new String[] { "),"}, StringSplitOptions.RemoveEmptyEntries);

                // Starts at the "(" before the first inner Array and stops at ");}". The leading
                // "(" is then dropped, so "Array(Array(1),Array(0));}" gives "Array(1),Array(0)".
                String isolatedEdges = input.Substring(input.IndexOf("(Array"), input.IndexOf(");}") - input.IndexOf("(Array")).Remove(0, 1);
                String[] edges = isolatedEdges.Split(new String[] { "),"}, StringSplitOptions.RemoveEmptyEntries);

                List<Node> grid = new List<Node>();

                foreach (string v in vectors)
                {
                    string[] pos = v.Split(',');
                    // Drops the seven characters of "Vector(". The check below strips the ")" that
                    // only the last item keeps after the split.
                    pos[0] = pos[0].Remove(0, 7);
                    if (!(char.IsDigit(pos.Last()[pos.Last().Count() - 1])))
                    {
                        pos[pos.Count() - 1] = pos[pos.Count() - 1].Remove(pos.Last().Count() - 1);
                    }
                    Vector vector = new Vector(float.Parse(pos[0]), float.Parse(pos[1]), float.Parse(pos[2]));
                    Node node = new Node(grid.Count, vector);

                    // Edge list i is paired with vector i through grid.Count, so both lists must
                    // have the same length and order.
                    string[] connections = edges[grid.Count].Split(',');
                    // Drops the six characters of "Array(".
                    connections[0] = connections[0].Remove(0, 6);
                    if (!(char.IsDigit(connections.Last()[connections.Last().Count() - 1])))
                    {
                        connections[connections.Count() - 1] = connections[connections.Count() - 1].Remove(connections.Last().Count() - 1);
                    }
                    foreach (string c in connections)
                    {
                        node.connections.Add(int.Parse(c));
                    }
                    grid.Add(node);
                }

                int count = grid.Count;
                // Each string holds up to 128 path characters, so count*count results need
                // ceil(count²/128) strings. For 20 nodes, 400 results need (400+127)/128 = 4
                // strings. The array gets Math.Max(20, 4) = 20 slots, and unused slots stay null.
                string[] strings = new string[Math.Max(count, (count * count + 127) / 128)];
                string alphabetic = "";
                for (int index = 0; index < count; index++)
                {
                    alphabetic += ((char)(66 + index)).ToString();
                }
                int a = 0;
                string char_string = charstringBox.Text;
                foreach (Node start in grid)
                {
                    foreach (Node end in grid)
                    {
                        int path = CalculatePath(start, end, grid);
                        // The hop count indexes char_string, so the longest shortest path must be
                        // less than its length. The default 15 characters cover 0 to 14 hops. A
                        // longer path throws, and the catch below reports it.
                        strings[a] += char_string[path];
                        if (strings[a].Count() == 128)
                        {
                            a++;
                        }
                    }
                }

                string dist_matrix = "Array(";
                foreach (string s in strings)
                {
                    // Strings fill in order, so the first null slot ends the used part.
                    if (s == null) { break; }
                    dist_matrix += "Custom String(\"";
                    dist_matrix +=  s;
                    dist_matrix += "\"), ";
                }
                // Drops the trailing ", " left by the last entry.
                dist_matrix = dist_matrix.Remove((dist_matrix.Count()) - 2);
                dist_matrix += ")";


                outputBox.Text += "actions\n{\n\tGlobal.nodes = Array(" + isolatedVectors + ");";
                outputBox.Text += "\n\tGlobal.edges = Array(" + isolatedEdges + ");";
                outputBox.Text += "\n\tGlobal.distance_matrix = " + dist_matrix + ";";
                // char_string is written out only when it differs from the default text.
                if (char_string != "0123456789!?#$%")
                {
                    outputBox.Text += "\n\tGlobal.char_string = Custom String(\"" + char_string + "\");";
                }
                outputBox.Text += "\n}";
            }
            catch(Exception x)
            {
                // Any parse, index or lookup failure from the steps above ends up here as a red
                // message.
                outputBox.ForeColor = System.Drawing.Color.Red;
                outputBox.Text = x.Message + "\nPossible solution: add a letter or two to char_string.\n DM Rallatro if it still doesn't work.";
            }
            
        }

        // Pathfinding algorithm
        private int CalculatePath(Node start, Node end, List<Node> grid)
        {
            List<Node> visited = new List<Node>();
            Queue<Node> queue = new Queue<Node>();
            queue.Enqueue(start);
            // Nodes are marked visited when queued, so each node's Parent is set once, by the
            // first node that reaches it in this search.
            visited.Add(start);

            // Clearing start.Parent stops the walk back below. Other nodes keep stale Parent
            // values from earlier calls, but the walk only follows nodes reached in this search.
            start.Parent = null;
            bool pathFound = false;

            while (queue.Count > 0)
            {
                Node current = queue.Dequeue();

                if (current == end)
                {
                    pathFound = true;
                    break;
                }

                foreach (int c in current.connections)
                {
                    if (!visited.Contains(grid[c]))
                    {
                        queue.Enqueue(grid[c]);
                        grid[c].Parent = current;
                        visited.Add(grid[c]);
                    }
                }
            }

            List<Node> path = new List<Node>();
            if (pathFound)
            {
                // Counts every node on the chain except start. For example, A→B→C gives 2.
                for (Node current = end; current.Parent != null; current = current.Parent)
                {
                    path.Add(current);
                }
                path.Reverse();
                return path.Count();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Maps the current node's connection indexes to their Node objects in grid.
        /// </summary>
        public List<Node> GetAdjacentNodes(Node current, List<Node> grid)
        {
            List<Node> nodes = new List<Node>();
            foreach (int c in current.connections)
            {
                nodes.Add(grid[c]);
            }
            return nodes;
        }

        public float Distance(Node i, Node j)
        {
            // Euclidean distance between the two node positions.
            return (float)Math.Sqrt(Math.Pow(i.position.x - j.position.x, 2) + Math.Pow(i.position.y - j.position.y, 2) + Math.Pow(i.position.z - j.position.z, 2));
        }

        private void openLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "txt files(*.txt)| *.txt";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                String input = File.ReadAllText(openFileDialog.FileName);
                if (!(input.Contains("nodes") && input.Contains("edges")))
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: File does not contain nodes or edges.\n If you believe this is an error, DM Rallatro.";
                    return;
                }
                if (!(input.Contains("Vector") && input.Contains("Array")))
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: File does not contain proper values for nodes or edges.\n If you believe this is an error, DM Rallatro.";
                    return;

                }
                int vectors = Regex.Matches(input, "Vector").Count;
                // Subtracts the two outer arrays that hold nodes and edges, so the remaining Array
                // count is one per node's edge list.
                int edges = (Regex.Matches(input, "Array").Count) - 2;
                if (vectors != edges)
                {
                    outputBox.ForeColor = Color.Red;
                    outputBox.Text = "Error: Too little or too many vectors compared to edges, or vice versa.\n If you believe this is an error, DM Rallatro.";
                    return;
                }
                inputBox.Text = input;
            }


        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so a single space is copied instead.
            Clipboard.SetText(string.IsNullOrEmpty(outputBox.Text) ? " " : outputBox.Text);
        }

        private void pasteButton_Click(object sender, EventArgs e)
        {
            inputBox.Text = Clipboard.GetText();
        }

        private void charstringBox_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void checkComp_CheckedChanged(object sender, EventArgs e)
        {
            // Overwrites the whole settings file with this single line, which the constructor
            // reads back.
            StreamWriter streamWriter = new StreamWriter(settingsPath);
            streamWriter.WriteLine(string.Format("Alternative Compilation: {0}", checkComp.Checked));
            streamWriter.Close();
        }
    }
}
