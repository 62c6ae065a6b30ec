/*
 * Exposes HTTP endpoints that store and read Salvadanaio rows, each tied to one Giocata through
 * GiocataId. Three POST actions insert a row, overwrite a whole row, or find a row by GiocataId
 * and write only its Vincita, Ricavo and Performance_ROI. All actions work through the one
 * injected DbContext. One GET returns the single row for a play. The other GETs filter a user's
 * rows through the play's owner, drop plays without a DataGiocata, project them into
 * SalvadanaioDTO and sort newest play first. They differ only in the date window they apply.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using RalmeLin.Models;
using System.Threading.Tasks;
namespace RalmeLin.Controllers
{
    public class SalvadanaioController : ControllerBase
    {
        /// <summary>
        /// The database context received per controller instance; every action reads and saves
        /// through it.
        /// </summary>
        private readonly DratetorLottoDBContext _context;
        private readonly JWTSettings _jwtsettings;

        public SalvadanaioController(DratetorLottoDBContext context, IOptions<JWTSettings> jwtsettings)
        {
            _context = context;
            _jwtsettings = jwtsettings.Value;
        }

        #region #### POST MODIFICA o INSERIMENTO di Salvadanaio #####
        [HttpPost]
        [Route("[action]")]
        [Route("api/salvadanaio/PostSalvaSalvadanaio")]
        public async Task<ActionResult<Salvadanaio>> PostSalvaSalvadanaio([FromBody] Salvadanaio salvadanaio)
        {
            // The entity is added as new, so SaveChangesAsync issues an insert; the saved
            // SalvadanaioId is then used in the Created response.
            await _context.Salvadanai.AddAsync(salvadanaio);
            await _context.SaveChangesAsync();
            return CreatedAtAction("postSalvaSalvadanaio", new { id = salvadanaio.SalvadanaioId }, salvadanaio);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/salvadanaio/PostModificaSalvadanaio")]
        public async Task<ActionResult<Salvadanaio>> PostModificaSalvadanaio([FromBody] Salvadanaio salvadanaio)
        {
            // Update marks every property of the posted object as modified, so each column is
            // overwritten with the body's values, including ones the client left at their
            // defaults.
            _context.Salvadanai.Update(salvadanaio);
            await _context.SaveChangesAsync();

            return CreatedAtAction("PostModificaSalvadanaio", new { id = salvadanaio.SalvadanaioId }, salvadanaio);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/salvadanaio/PostModificaSalvadanaioVincita")]
        public async Task<ActionResult<Giocata>> PostModificaSalvadanaioVincita([FromBody] Salvadanaio salvadanaio)
        {
            // The lookup goes by GiocataId, not by the posted SalvadanaioId. Only the key is
            // projected, so no full row is loaded and nothing from the database is tracked before
            // the attach below. If several rows share the GiocataId, FirstOrDefaultAsync picks one
            // without any ordering.
            var salvadanaioData = await _context.Salvadanai.Where(s=> s.GiocataId == salvadanaio.GiocataId).Select(x=> new Salvadanaio {SalvadanaioId = x.SalvadanaioId}).FirstOrDefaultAsync(); 
            if (salvadanaioData == null)
            {
                return NotFound();
            }
            // Copying the found key onto the posted object makes the attach below target the
            // existing row.
            salvadanaio.SalvadanaioId = salvadanaioData.SalvadanaioId;
            // Attach tracks the object as unchanged. Only the three properties flagged next are
            // sent in the update, so the other fields in the body are ignored.
            _context.Salvadanai.Attach(salvadanaio);
            _context.Entry(salvadanaio).Property(x => x.Vincita).IsModified = true;
            _context.Entry(salvadanaio).Property(x => x.Ricavo).IsModified = true;
            _context.Entry(salvadanaio).Property(x => x.Performance_ROI).IsModified = true;
            // The generated UPDATE sets just Vincita, Ricavo and Performance_ROI on the row found
            // above.
            await _context.SaveChangesAsync();

            return CreatedAtAction("PostModificaSalvadanaioVincita", new { id = salvadanaio.SalvadanaioId }, salvadanaio);
        }

        #endregion #### POST MODIFICA o INSERIMENTO di Salvadanaio #####

        #region ######### GET Salvadanaio si amount singolo Salvadanaio ################
        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetSalvadanaio")]
        public async Task<ActionResult<Salvadanaio>> GetSalvadanaio(int GiocataId)
        {

            // When the play has no Salvadanaio, the result is null, and the action returns an
            // empty value rather than NotFound.
            var salvadanaio = await _context.Salvadanai.Where(s => s.GiocataId == GiocataId).FirstOrDefaultAsync();
            return salvadanaio!;
        }
        #endregion ########### GET Salvadanaio si amount singolo Salvadanaio #############

        #region ####### GET SalvadanaioDTO returned on Dashboard with all user's data Salvadanaio table with only resused properties ########

        /// <summary>
        /// This HTTPGET Method it is only to be used for Salvadanaio Chart on Dashboard and Salvadanaio's Page 
        /// to display graphhical information related to Salvadanaio Table
        /// </summary>
        /// <param name="UserId"></param>

        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetElencoSalvadanai")]
        public async Task<ActionResult<IEnumerable<SalvadanaioDTO>>> GetElencoSalvadanai(int UserId)
        {
            // A row belongs to a user through its Giocata's Users navigation. Rows whose play has
            // a null DataGiocata are removed after projection, and ordering is descending by that
            // date, so the most recent play comes first.
            var result = await _context.Salvadanai.Include(g => g.Giocate).Include(users => users.Giocate!.Users).
                Where(g => g.Giocate!.Users!.UserId == UserId).Select(s => new SalvadanaioDTO
                {
                    GiocataId = s.GiocataId,
                    DataInserimento = s.Giocate!.DataInserimento,
                    DataGiocata = s.Giocate!.DataGiocata,
                    Spesa = s.Spesa,
                    Vincita = s.Vincita,
                    Ricavo = s.Ricavo,
                    Performance_ROI = s.Performance_ROI
                }).Where(d => d.DataGiocata != null)
                .OrderByDescending(ord => ord.DataGiocata).ToListAsync();

            return result;
        }

        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetElencoSalvadanaiSingoloMese")]
        public async Task<ActionResult<IEnumerable<SalvadanaioDTO>>> GetElencoSalvadanaiSingoloMese(int UserId, int intAnno, int intMese)
        {
            // Keeps only plays whose DataGiocata falls in the given calendar month of the given
            // year. For example, intAnno = Y and intMese = 3 matches every March play of year Y,
            // whatever the day or time.
            var result = await _context.Salvadanai.Include(g => g.Giocate).Include(users => users.Giocate!.Users).
                Where(g => g.Giocate!.Users!.UserId == UserId).Select(s => new SalvadanaioDTO
                {
                    GiocataId = s.GiocataId,
                    DataInserimento = s.Giocate!.DataInserimento,
                    DataGiocata = s.Giocate!.DataGiocata,
                    Spesa = s.Spesa,
                    Vincita = s.Vincita,
                    Ricavo = s.Ricavo,
                    Performance_ROI = s.Performance_ROI
                }).Where(d => d.DataGiocata != null).Where(f => f.DataGiocata!.Value.Year == intAnno && f.DataGiocata!.Value.Month == intMese)
                .OrderByDescending(ord => ord.DataGiocata).ToListAsync();

            return result;
        }

        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetElencoSalvadanaiIntervalloMesi")]
        public async Task<ActionResult<IEnumerable<SalvadanaioDTO>>> GetElencoSalvadanaiIntervalloMesi(int UserId, int intPrimoAnno, int intPrimoMese, int intUltimoAnno,
            int intUltimoMese)
        {
            // The window starts at midnight on the first day of the first month. Month values
            // outside 1 to 12 make the DateTime constructor throw.
            DateTime startDate = new DateTime(intPrimoAnno, intPrimoMese, 1, 0, 0, 0, 0, 0);
            // DaysInMonth picks the last calendar day of the final month. For example, month 2 of
            // a leap year gives 29 and month 4 gives 30.
            int daysInMonth = DateTime.DaysInMonth(intUltimoAnno, intUltimoMese);
            DateTime endDate = new DateTime(intUltimoAnno, intUltimoMese, daysInMonth, 0, 0, 0, 0, 0); ;

            // Both bounds are inclusive. The result is the same projection and ordering as the
            // other list endpoints, restricted to DataGiocata between startDate and endDate.
            var result = await _context.Salvadanai.Include(g => g.Giocate).Include(users => users.Giocate!.Users).
                Where(g => g.Giocate!.Users!.UserId == UserId).Select(s => new SalvadanaioDTO
                {
                    GiocataId = s.GiocataId,
                    DataInserimento = s.Giocate!.DataInserimento,
                    DataGiocata = s.Giocate!.DataGiocata,
                    Spesa = s.Spesa,
                    Vincita = s.Vincita,
                    Ricavo = s.Ricavo,
                    Performance_ROI = s.Performance_ROI
                }).Where(d => d.DataGiocata != null).Where(x => x.DataGiocata >= startDate && x.DataGiocata <= endDate)
                .OrderByDescending(ord => ord.DataGiocata).ToListAsync();

            return result;
        }

        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetElencoSalvadanaiUltimoMese")]
        public async Task<ActionResult<IEnumerable<SalvadanaioDTO>>> GetElencoSalvadanaiUltimoMese(int UserId)
        {
            // Finds the user's most recent DataGiocata in the Giocate table, so the month returned
            // is the month of the user's last play, not the current month. If the user has no
            // plays, or none with a date, the Max is null and DateTime.MinValue is used; that
            // means year 1, month 1, which in practice yields an empty list.
            var latestDate = _context.Giocate.Where(g => g.UserId == UserId).Max(f => f.DataGiocata) ?? DateTime.MinValue;

            // Matches rows by the year and month of latestDate. If the last play was on day 17 of
            // month 5, every month-5 play of that year is returned, newest first.
            var result = await _context.Salvadanai.Include(g => g.Giocate).Include(users => users.Giocate!.Users).
                Where(g => g.Giocate!.Users!.UserId == UserId).Select(s => new SalvadanaioDTO
                {
                    GiocataId = s.GiocataId,
                    DataInserimento = s.Giocate!.DataInserimento,
                    DataGiocata = s.Giocate!.DataGiocata,
                    Spesa = s.Spesa,
                    Vincita = s.Vincita,
                    Ricavo = s.Ricavo,
                    Performance_ROI = s.Performance_ROI
                }).Where(d => d.DataGiocata != null).Where(f => f.DataGiocata!.Value.Year == latestDate.Year&&f.DataGiocata!.Value.Month == latestDate.Month)
                .OrderByDescending(ord => ord.DataGiocata).ToListAsync();

            return result;
        }

        [HttpGetAttribute]
        [RouteAttribute("[action]")]
        [Route("api/salvadanaio/GetElencoSalvadanaiIntervalloDate")]
        public async Task<ActionResult<IEnumerable<SalvadanaioDTO>>> GetElencoSalvadanaiIntervalloDate(int UserId, DateTime dtStartDate, DateTime dtEndDate)
        {
            // Unlike the month-based variants, the caller's DateTime values are used exactly as
            // given, with both ends inclusive and times included. An end value at midnight
            // therefore stops at the start of that day.
            var result = await _context.Salvadanai.Include(g => g.Giocate).Include(users => users.Giocate!.Users).
                                        Where(g => g.Giocate!.Users!.UserId == UserId).Select(s => new SalvadanaioDTO
                                        {
                                            GiocataId = s.GiocataId,
                                            DataInserimento = s.Giocate!.DataInserimento,
                                            DataGiocata = s.Giocate!.DataGiocata,
                                            Spesa = s.Spesa,
                                            Vincita = s.Vincita,
                                            Ricavo = s.Ricavo,
                                            Performance_ROI = s.Performance_ROI
                                        }).Where(d => d.DataGiocata != null).Where(x => x.DataGiocata >= dtStartDate && x.DataGiocata <= dtEndDate)
                                        .OrderByDescending(ord => ord.DataGiocata).ToListAsync();

            return result;
        }
        #endregion ####### GET SalvadanaioDTO returned on Dashboard with all user's data Salvadanaio table with only resused properties ########
    }
}
