/*
 * Stand-in for LiveCharts.WinForms.CartesianChart and PieChart (in the real library WPF charts
 * hosted in WinForms): plain WinForms controls that hold their series, axes and legend place and
 * paint them with GDI+: one bar per column value, one pie slice per series by its share of the
 * total, each in its series' Fill colour (or a palette colour when none is set).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LiveCharts.Configurations;
using LiveCharts.Definitions.Charts;
using LiveCharts.Wpf;
using Media = System.Windows.Media;

namespace LiveCharts.WinForms
{
    public class CartesianChart : Control, IChartView
    {
        SeriesCollection series;

        public CartesianChart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            AxisX = new AxesCollection();
            AxisY = new AxesCollection();
        }

        public SeriesCollection Series
        {
            get { return series; }
            // Only assigning Series repaints the chart. Series added to or removed from the
            // collection later, and values changed inside a ChartValues<T> (a plain List here), go
            // unseen until something else invalidates the control. LiveCharts is different: its
            // SeriesCollection and ChartValues notify the chart, which then redraws.
            set { series = value; Invalidate(); }
        }

        public AxesCollection AxisX { get; }
        public AxesCollection AxisY { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = Rectangle.Inflate(ClientRectangle, -10, -10);

            // Only ColumnSeries are painted. Any other kind of series in the collection, such as a
            // LineSeries, is skipped, unlike LiveCharts, whose cartesian chart draws those series
            // too.
            List<ColumnSeries> colunas = (series ?? new SeriesCollection()).OfType<ColumnSeries>().ToList();
            List<double[]> valores = colunas.Select(Desenho.Valores).ToList();
            Axis eixoX = AxisX.Count > 0 ? AxisX[0] : new Axis();
            Axis eixoY = AxisY.Count > 0 ? AxisY[0] : new Axis();

            // Y range: from MinValue (or the lowest value, at most 0) up to the highest value, in even steps.
            double[] todos = valores.SelectMany(v => v).ToArray();
            double minimo = !double.IsNaN(eixoY.MinValue) ? eixoY.MinValue : Math.Min(0, todos.DefaultIfEmpty(0).Min());
            double maximo = Math.Max(minimo, todos.DefaultIfEmpty(0).Max());
            double passo = Desenho.PassoRedondo((maximo - minimo) / 5);
            maximo = minimo + Math.Max(1, Math.Ceiling((maximo - minimo) / passo)) * passo;

            List<double> marcas = new List<double>();
            for (double v = minimo; v <= maximo + passo / 2; v += passo)
                marcas.Add(v);
            Func<double, string> textoY = v => eixoY.LabelFormatter != null ? eixoY.LabelFormatter(v) : v.ToString();

            int alturaTexto = Font.Height;
            int larguraTitulo = string.IsNullOrEmpty(eixoY.Title) ? 0 : alturaTexto + 4;
            int larguraMarcas = (int)marcas.Max(v => g.MeasureString(textoY(v), Font).Width) + 6;
            // Room above the plot for the data labels of the tallest columns.
            int alturaRotulos = colunas.Any(c => c.DataLabels) ? alturaTexto + 2 : 0;
            Rectangle plot = Rectangle.FromLTRB(area.Left + larguraTitulo + larguraMarcas, area.Top + alturaTexto / 2 + alturaRotulos,
                area.Right, area.Bottom);
            if (plot.Width < 10 || plot.Height < 10)
                return;

            Func<double, float> posY = v => plot.Bottom - (float)((v - minimo) / (maximo - minimo) * plot.Height);

            using (Pen grade = new Pen(Color.FromArgb(220, 220, 220)))
            using (Pen eixo = new Pen(Color.Gray))
            using (Brush texto = new SolidBrush(ForeColor))
            {
                foreach (double v in marcas)
                {
                    float y = posY(v);
                    g.DrawLine(grade, plot.Left, y, plot.Right, y);
                    string s = textoY(v);
                    SizeF t = g.MeasureString(s, Font);
                    g.DrawString(s, Font, texto, plot.Left - t.Width - 3, y - t.Height / 2);
                }
                if (larguraTitulo > 0)
                {
                    var estado = g.Save();
                    g.TranslateTransform(area.Left, plot.Top + plot.Height / 2f);
                    g.RotateTransform(-90);
                    SizeF t = g.MeasureString(eixoY.Title, Font);
                    g.DrawString(eixoY.Title, Font, texto, -t.Width / 2, 0);
                    g.Restore(estado);
                }

                // One group per value position; each column series puts one bar in every group.
                int grupos = Math.Max(1, valores.Select(v => v.Length).DefaultIfEmpty(0).Max());
                float larguraGrupo = plot.Width / (float)grupos;
                for (int i = 0; i < grupos; i++)
                {
                    float inicioGrupo = plot.Left + i * larguraGrupo;
                    if (i > 0 && eixoX.Separator.IsEnabled)
                        g.DrawLine(grade, inicioGrupo, plot.Top, inicioGrupo, plot.Bottom);
                    if (colunas.Count == 0)
                        continue;

                    float espaco = (float)colunas[0].ColumnPadding;
                    float vaga = Math.Max(1, (larguraGrupo - espaco * (colunas.Count + 1)) / colunas.Count);
                    float[] larguras = colunas.Select(c => Math.Max(1, Math.Min(vaga, (float)c.MaxColumnWidth))).ToArray();
                    float x = inicioGrupo + (larguraGrupo - larguras.Sum() - espaco * (colunas.Count - 1)) / 2;
                    float base0 = posY(Math.Max(minimo, Math.Min(0, maximo)));
                    for (int s = 0; s < colunas.Count; s++)
                    {
                        if (i < valores[s].Length)
                        {
                            double v = valores[s][i];
                            float topo = posY(Math.Max(minimo, Math.Min(maximo, v)));
                            RectangleF barra = RectangleF.FromLTRB(x, Math.Min(topo, base0), x + larguras[s], Math.Max(topo, base0));
                            using (Brush cor = new SolidBrush(Desenho.Cor(colunas[s], series.IndexOf(colunas[s]))))
                                g.FillRectangle(cor, barra);
                            if (colunas[s].DataLabels)
                            {
                                string rotulo = Desenho.Rotulo(colunas[s], v);
                                SizeF t = g.MeasureString(rotulo, Font);
                                g.DrawString(rotulo, Font, texto, x + (larguras[s] - t.Width) / 2, barra.Top - t.Height);
                            }
                        }
                        x += larguras[s] + espaco;
                    }
                }
                g.DrawLine(eixo, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(eixo, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
        }
    }

    public class PieChart : Control, IChartView
    {
        SeriesCollection series;
        LegendLocation legendLocation;

        public PieChart()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public SeriesCollection Series
        {
            get { return series; }
            // As with the cartesian chart, only assigning the collection triggers a repaint here.
            // LiveCharts also redraws the pie when series or their values change after assignment.
            set { series = value; Invalidate(); }
        }

        public LegendLocation LegendLocation
        {
            get { return legendLocation; }
            set { legendLocation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = Rectangle.Inflate(ClientRectangle, -10, -10);
            area = Desenho.Legenda(g, this, area, Font);

            // Each series is one slice, sized by its share of the sum of all series.
            List<Wpf.Series> fatias = (series ?? new SeriesCollection()).ToList();
            double[] somas = fatias.Select(s => Desenho.Valores(s).Where(v => v > 0).Sum()).ToArray();
            double total = somas.Sum();
            int diametro = Math.Min(area.Width, area.Height);
            if (total <= 0 || diametro < 10)
                return;

            Rectangle circulo = new Rectangle(area.Left + (area.Width - diametro) / 2, area.Top + (area.Height - diametro) / 2, diametro, diametro);
            float inicio = -90;
            for (int i = 0; i < fatias.Count; i++)
            {
                float varredura = (float)(somas[i] / total * 360);
                if (varredura <= 0)
                    continue;
                Color cor = Desenho.Cor(fatias[i], i);
                using (Brush pincel = new SolidBrush(cor))
                    g.FillPie(pincel, circulo, inicio, varredura);
                if (fatias[i].DataLabels)
                {
                    double meio = (inicio + varredura / 2) * Math.PI / 180;
                    float r = diametro * 0.3f;
                    string rotulo = Desenho.Rotulo(fatias[i], somas[i]);
                    SizeF t = g.MeasureString(rotulo, Font);
                    float x = circulo.Left + diametro / 2f + (float)(Math.Cos(meio) * r) - t.Width / 2;
                    float y = circulo.Top + diametro / 2f + (float)(Math.Sin(meio) * r) - t.Height / 2;
                    bool clara = cor.R * 0.299 + cor.G * 0.587 + cor.B * 0.114 > 150;
                    g.DrawString(rotulo, Font, clara ? Brushes.Black : Brushes.White, x, y);
                }
                inicio += varredura;
            }
        }
    }

    // Painting shared by both charts.
    static class Desenho
    {
        // Colours of series that set no Fill, by their place in the collection.
        static readonly Color[] paleta =
        {
            Color.FromArgb(33, 150, 243), Color.FromArgb(244, 67, 54), Color.FromArgb(255, 193, 7),
            Color.FromArgb(96, 125, 139), Color.FromArgb(0, 188, 212), Color.FromArgb(233, 30, 99),
            Color.FromArgb(255, 87, 34), Color.FromArgb(63, 81, 181), Color.FromArgb(205, 220, 57),
            Color.FromArgb(0, 150, 136)
        };

        public static double[] Valores(Wpf.Series s)
        {
            if (s.Values == null)
                return new double[0];
            return s.Values.Cast<object>().Select(Mappers.Valor).ToArray();
        }

        public static Color Cor(Wpf.Series s, int indice)
        {
            Media.SolidColorBrush solido = s.Fill as Media.SolidColorBrush;
            if (solido != null)
                return Color.FromArgb(solido.Color.A, solido.Color.R, solido.Color.G, solido.Color.B);
            return paleta[Math.Max(0, indice) % paleta.Length];
        }

        public static string Rotulo(Wpf.Series s, double valor)
        {
            return s.LabelPoint != null ? s.LabelPoint(new ChartPoint(valor)) : valor.ToString();
        }

        // 1, 2 or 5 times a power of ten, at least the given step.
        public static double PassoRedondo(double bruto)
        {
            if (bruto <= 0 || double.IsNaN(bruto) || double.IsInfinity(bruto))
                return 1;
            double potencia = Math.Pow(10, Math.Floor(Math.Log10(bruto)));
            foreach (double f in new[] { 1.0, 2.0, 5.0 })
                if (f * potencia >= bruto)
                    return f * potencia;
            return 10 * potencia;
        }

        // Draws the legend (a coloured square and the title of each series) in rows under the
        // chart when LegendLocation is Bottom, and returns the room left for the chart.
        public static Rectangle Legenda(Graphics g, PieChart chart, Rectangle area, Font font)
        {
            if (chart.LegendLocation == LegendLocation.None || chart.Series == null || chart.Series.Count == 0)
                return area;

            int quadrado = font.Height - 4;
            var itens = chart.Series.Select((s, i) => new
            {
                Texto = s.Title ?? "",
                Cor = Cor(s, i),
                Largura = quadrado + 4 + (int)Math.Ceiling(g.MeasureString(s.Title ?? "", font).Width) + 12
            }).ToList();

            // Positions of the items: rows that wrap at the chart's width.
            List<Point> posicoes = new List<Point>();
            int x = 0, y = 0, larguraMaxima = 0;
            foreach (var item in itens)
            {
                if (x > 0 && x + item.Largura > area.Width)
                {
                    x = 0;
                    y += font.Height + 2;
                }
                posicoes.Add(new Point(x, y));
                x += item.Largura;
                larguraMaxima = Math.Max(larguraMaxima, x);
            }
            int altura = y + font.Height + 2;

            Point origem = new Point(area.Left + Math.Max(0, (area.Width - larguraMaxima) / 2), area.Bottom - altura);
            area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, area.Bottom - altura - 6);

            using (Brush texto = new SolidBrush(chart.ForeColor))
                for (int i = 0; i < itens.Count; i++)
                {
                    Point p = new Point(origem.X + posicoes[i].X, origem.Y + posicoes[i].Y);
                    using (Brush cor = new SolidBrush(itens[i].Cor))
                        g.FillRectangle(cor, p.X, p.Y + 2, quadrado, quadrado);
                    g.DrawString(itens[i].Texto, font, texto, p.X + quadrado + 4, p.Y);
                }
            return area;
        }
    }
}
