/*
 * Base for every test map. The constructor loads a fixed number of points from a comma-separated
 * file and classifies them by quadrant and region through virtual hooks. Each derived class then
 * calls DistribuirPontosMapa itself to set screen positions. Points are looked up by file index
 * with BuscaIndice, coordinates can be edited and written back to the same file, and assigning
 * Desenho notifies OnAtualizouMapa subscribers.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;

namespace ServiceSolaris.Mapeamento
{
    public abstract class Programa
    {
        protected string nome;
        protected Ponto[] pontos;
        protected int qtdePontos;
        protected string arquivo;
        protected int maximizacao;
        protected Size areaDesenho;
        Image desenho;
        /// <summary>
        /// Stays null unless a derived class fills it.
        /// </summary>
        protected Ponto[] pontosCentrais;


        #region EVENTOS
        public event EventMap OnAtualizouMapa;
        #endregion
        #region PROPRIEDADES
        public Ponto[] Pontos
        {
            get { return pontos; }
            set { pontos = value; }
        }
        public int QtdePontos
        {
            get { return qtdePontos; }
        }
        public string Arquivo
        {
            get { return arquivo; }
        }
        public int Maximizacao
        {
            get { return maximizacao; }
            set { maximizacao = value; }
        }
        public Image Desenho
        {
            get { return desenho; }
            // Every assignment raises OnAtualizouMapa, even when the same image is assigned again.
            set 
            { 
                desenho = value;
                this.OnAtualizaMapa(desenho);
            }
        }
        public Size AreaDesenho {
            get { return areaDesenho; }
            set { areaDesenho = value; }
        }
        public string Nome { get { return nome; } }
        public Ponto[] PontosCentrais { get { return pontosCentrais; } }
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// DeterminarQuadrante and DeterminarRegiao run here, before the derived constructor body,
        /// so overrides can rely only on pontos and qtdePontos. Layout is left to the derived
        /// class.
        /// </summary>
        public Programa(string nome, int qtdePontos, Size areaDesenho, string arquivo)
        {
            this.nome = nome;
            pontos = new Ponto[qtdePontos];
            this.qtdePontos = qtdePontos;
            this.arquivo = arquivo;
            this.areaDesenho = areaDesenho;
            this.InicializarPontos();
        }
        #endregion
        #region MÉTODOS ABSTRATOS
        protected abstract void DistribuirPontosMapa();
        #endregion

        #region MÉTODOS
        /// <summary>
        /// Each line is Indice,Teta,Fi,X,Y, and reading stops after qtdePontos lines. If the file
        /// is shorter, the remaining slots keep a default Ponto with every field 0, including
        /// Indice. A line with fewer than five fields throws. Indice goes through Convert.ToInt16,
        /// so values outside the short range throw.
        /// </summary>
        protected void InicializarPontos()
        {
            string line;
            using (StreamReader arq = new StreamReader(this.arquivo))
            {

                int i = 0;
                while ((line = arq.ReadLine()) != null)
                {
                    if (i >= qtdePontos)
                        break;
                    Ponto p = new Ponto();

                    p.Indice = Convert.ToInt16(line.Split(',')[0]); //iD COORDENADA
                    p.Teta = Convert.ToInt32(line.Split(',')[1]);   //iD DA COORD TETA
                    p.Fi = Convert.ToInt32(line.Split(',')[2]);     //iD DA COORD FI
                    p.X = Convert.ToInt32(line.Split(',')[3]);      //COORD X
                    p.Y = Convert.ToInt32(line.Split(',')[4]);      //COORD Y

                    this.pontos[i] = p;

                    i++;
                }
            }
            this.DeterminarQuadrante();
            this.DeterminarRegiao();
        }
        /// <summary>
        /// Método que busca o índice do ponto passado na lista de pontos.
        /// Existe para facilitar trabalhar com ponto virtual e a lista da Matriz do 
        /// Central24.
        /// </summary>
        /// <param name="indice"></param>
        /// <returns>-1 se não encontrou</returns>
        public int BuscaIndice(int indice)
        {
            // Returns the first matching array position, so duplicates resolve to the earliest
            // one. Using -1 as an array index throws.
            for (int i = 0; i < this.qtdePontos; i++)
            {
                if (this.pontos[i].Indice == indice)
                    return i;
            }

            return -1;
        }
        /// <summary>
        /// Same search over a caller-supplied array, bounded by its length rather than qtdePontos.
        /// </summary>
        public int BuscaIndice(int indice, Ponto[] pontos)
        {
            for (int i = 0; i < pontos.Length; i++)
            {
                if (pontos[i].Indice == indice)
                    return i;
            }

            return -1;
        }
        /// <summary>
        /// Altera as coordenadas do ponto e grava a alteração no arquivo.
        /// </summary>
        /// <param name="indice"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void AlterarPonto(int indice, int x, int y)
        {
            // Reads the whole file, then rewrites only the first line whose first field equals
            // indice as text. That line keeps its Teta and Fi and drops any fields past the fifth.
            // The file is then overwritten with all lines. If no line matches, memory is untouched
            // and the file is rewritten as it was.
            List<string> linhas = new List<string>();

            using (StreamReader arq = new StreamReader(arquivo))
            {

                string line;
                while ((line = arq.ReadLine()) != null)
                {
                    linhas.Add(line);
                }
            }

            for (int i = 0; i < linhas.Count; i++)
            {
                // This is a text comparison, so a field written as 07 does not match 7.
                if (linhas[i].Split(',')[0] == indice.ToString())
                {
                    int posicao = BuscaIndice(indice);
                    this.pontos[posicao].X = x;
                    this.pontos[posicao].Y = y;

                    string id = linhas[i].Split(',')[0];
                    string teta = linhas[i].Split(',')[1];
                    string fi = linhas[i].Split(',')[2];

                    linhas[i] = id + "," + teta + "," + fi + "," + this.pontos[posicao].X.ToString() + "," + this.pontos[posicao].Y.ToString();
                    break;
                }
            }
            using (StreamWriter arq = new StreamWriter(arquivo))
            {
                foreach (string line in linhas)
                    arq.WriteLine(line);
            }
        }
         /// <summary>
         /// By default every point goes in region 1; Central30 overrides this.
         /// </summary>
         protected virtual void DeterminarRegiao()
        {
             for(int i = 0; i < qtdePontos; i++)
             {
                 pontos[i].Regiao = 1;
             }
        }
        private void OnAtualizaMapa(Image mapa)
        {
            if (this.OnAtualizouMapa != null)
                this.OnAtualizouMapa(mapa);
        }
        /// <summary>
        /// Quadrants run 0 to 3 starting from Teta &gt; 0, Fi &gt; 0. A zero on either axis leaves
        /// the default 0.
        /// </summary>
        protected virtual void DeterminarQuadrante()
        {
            for (int i = 0; i < pontos.Length; i++)
            {
                if (pontos[i].Teta > 0 && pontos[i].Fi > 0)
                    pontos[i].Quadrante = 0;
                else if (pontos[i].Teta < 0 && pontos[i].Fi > 0)
                    pontos[i].Quadrante = 1;
                else if (pontos[i].Teta < 0 && pontos[i].Fi < 0)
                    pontos[i].Quadrante = 2;
                else if (pontos[i].Teta > 0 && pontos[i].Fi < 0)
                    pontos[i].Quadrante = 3;
            }
        }
        /// <summary>
        /// Overwrites the file in current array order with only the five loaded fields. Screen
        /// position, status and thresholds are not stored, and after ManchaCega shuffles its points
        /// the file order changes.
        /// </summary>
        public void SalvarPontosTxt()
        {
            List<string> linhas = new List<string>();
            string linha = string.Empty;

            using (StreamWriter arq = new StreamWriter(arquivo, false))
            {
                foreach (Ponto p in pontos)
                {
                    linha = string.Format("{0},{1},{2},{3},{4}", p.Indice, p.Teta, p.Fi, p.X, p.Y);
                    arq.WriteLine(linha);
                }
            }
        }
        #endregion
    }
}
