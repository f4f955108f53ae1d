/*
 * Holds what the socket client shows: the current resolution datatable, the current program point,
 * the assembly with its SVJ, a finished flag and attendance counts. Most setters store their value
 * and then call SocketClient.StateChanged so the change is pushed out, while SetPrezencka and
 * direct field writes send no notification. Setting a program point drops the current resolution,
 * and reading the point with only a resolution set yields a blank point. Reset clears the
 * resolution, the point, the assembly and the flag, but leaves Svj as it was.
 */
using Shromazdeni.Model.Database;

namespace Shromazdeni.Control
{
    internal class SocketClientShowState
    {
        public string Predseda = string.Empty;
        public string Mistopredseda = string.Empty;

        private UsneseniModelDatatable UsneseniDatatable;
        private ShromazdeniProgramPoint ShromazdeniProgramPoint;
        private ShromazdeniTable Shromazdeni;
        private SvjTable Svj;
        public bool Finished = false;
        public int PritomnoJednotek = 0;
        public int CelkemJednotek = 0;
        public int PocetBodu = 0;


        /// <summary>
        /// Passing changeState false swaps the datatable silently, leaving the push to a later
        /// setter.
        /// </summary>
        public void SetUsneseniDatatable(UsneseniModelDatatable set, bool changeState = true)
        {
            this.UsneseniDatatable = set;
            if (changeState)
            {
                SocketClient.StateChanged();
            }
        }

        public void SetShromazdeniProgramPoint(ShromazdeniProgramPoint set)
        {
            // The previous resolution is dropped so the new point is shown on its own until a
            // resolution is set for it.
            this.UsneseniDatatable = null;
            this.ShromazdeniProgramPoint = set;
            SocketClient.StateChanged();
        }

        public void SetFinishPage()
        {
            this.Finished = true;
            SocketClient.StateChanged();
        }

        public SvjTable GetSvj()
        {
            return this.Svj;
        }

        public ShromazdeniTable GetShromazdeni()
        {
            return this.Shromazdeni;
        }

        public UsneseniModelDatatable GetUsneseniDatatable()
        {
            return this.UsneseniDatatable;
        }

        public ShromazdeniProgramPoint GetShromazdeniProgramPoint()
        {
            // With a resolution set but no point, a blank point at position 0 is returned so
            // readers always get a point object; with neither set, the result is null.
            if(this.ShromazdeniProgramPoint == null && this.UsneseniDatatable != null)
            {
                return new ShromazdeniProgramPoint()
                {
                    position = 0,
                    name = ""
                };
            }
            return this.ShromazdeniProgramPoint;
        }

        public void SetShromazdeni(ShromazdeniTable set, SvjTable svj)
        {
            this.Shromazdeni = set;
            this.Svj = svj;
            SocketClient.StateChanged();
        }

        public void Reset()
        {
            this.UsneseniDatatable = null;
            this.ShromazdeniProgramPoint = null;
            this.Shromazdeni = null;
            this.Finished = false;
            SocketClient.StateChanged();
            this.PritomnoJednotek = this.CelkemJednotek = 0;
        }

        /// <summary>
        /// No StateChanged call here, so the new counts go out only with the next notification from
        /// another setter.
        /// </summary>
        public void SetPrezencka(int pritomnoJednotek,int celkemJednotek)
        {
            this.PritomnoJednotek = pritomnoJednotek;
            this.CelkemJednotek = celkemJednotek;
        }
    }
}
