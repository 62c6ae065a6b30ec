/*
 * Serves lottery-draw records (Estrazioni) over HTTP, reading and writing them through the
 * injected database context. Every action is reachable on its action-named route and on a fixed
 * route under api/estrazioni. A draw is matched by its date together with its Ruota value: the
 * save action inserts only when no row has that pair, and the single-draw lookups use the same
 * pair. Other actions list all rows, the rows for one date, the rows for the newest date, or the
 * distinct draw dates.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using RalmeLin.Models;
using Microsoft.Extensions.Options;

namespace RalmeLin.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class EstrazioniController : ControllerBase
    {
        private readonly DratetorLottoDBContext _context;

        private readonly JWTSettings _jwtsettings;

        public EstrazioniController(DratetorLottoDBContext context, IOptions<JWTSettings> jwtsettings)
        {
            _context = context;
            // The JWT settings are read once from the options at construction.
            _jwtsettings = jwtsettings.Value;
        }

        [HttpPost, Route("[action]"), Route("api/estrazioni/PostSalvaEstrazione")]
        public async Task<ActionResult<Estrazioni>> PostSalvaEstrazione([ModelBinder] Estrazioni estrazione)
        {
            // The key is the date plus Ruota. SingleOrDefaultAsync returns null when no row
            // matches and throws when more than one row shares the pair.
            var Esistente = await _context.Estrazioni.Where(u => u.DataEstrazione == estrazione.DataEstrazione).Where(u => u.Ruota == estrazione.Ruota).SingleOrDefaultAsync();

            if (Esistente == null)
            {
                _context.Estrazioni.Add(estrazione);
                await _context.SaveChangesAsync();

                // EstrazioneId is read after SaveChangesAsync so that a store-generated key is
                // available. The response is 201, with a location pointing at the lookup action.
                return CreatedAtAction("getEstrazioni", new { id = estrazione.EstrazioneId }, estrazione);
            }
            // If a draw with the same date and Ruota already exists, the store is left unchanged
            // and the response is 204, so posting the same draw again creates no second row.
            return NoContent();
        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetEsisteEstrazione")]
        public async Task<bool> GetEsisteEstrazione(DateTime DataEstrazione, string Ruota)
        {
            // Uses the same date-plus-Ruota match as the save action, so callers can check for a
            // draw before posting it.
            var Esistente = await _context.Estrazioni.Where(u => u.DataEstrazione == DataEstrazione).Where(u => u.Ruota == Ruota).SingleOrDefaultAsync();

            if (Esistente == null)
            {
                return false;
            }
            return true;
        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetEstrazioni")]
        public async Task<ActionResult<IEnumerable<Estrazioni>>> GetEstrazioni()
        {
            var estrazioni = await _context.Estrazioni.ToListAsync();

            return estrazioni;

        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetEstrazioniPerData")]
        public async Task<ActionResult<IEnumerable<Estrazioni>>> GetEstrazioniPerData(DateTime DataEstrazione)
        {
            // Dates are compared exactly, so any time-of-day part in the parameter must equal the
            // stored value.
            var estrazioni = await _context.Estrazioni.Where(u => u.DataEstrazione == DataEstrazione).ToListAsync();

            if (estrazioni == null)
            {
                return NotFound();
            }
            return estrazioni;

        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetEstrazioniPerDataRuota")]
        public async Task<ActionResult<Estrazioni>> GetEstrazioniPerDataRuota(DateTime DataEstrazione, string Ruota)
        {
            var estrazione = await _context.Estrazioni.Where(u => u.DataEstrazione == DataEstrazione).Where(u => u.Ruota == Ruota).SingleOrDefaultAsync();

            if (estrazione == null)
            {
                return NotFound();
            }

            return estrazione;

        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetUltimaDataEstrazione")]
        public async Task<DateTime> GetUltimaDataEstrazione()
        {
            // Casting to nullable makes an empty table yield null instead of throwing. The
            // coalesce then turns that null into DateTime.MinValue.
            DateTime Ultimadata = await _context.Estrazioni.MaxAsync(u => (DateTime?)u.DataEstrazione) ?? DateTime.MinValue;

            return Ultimadata;
        }

        [HttpGet, Route("[action]"), Route("api/estrazioni/GetUltimaEstrazione")]
        public async Task<ActionResult<IEnumerable<Estrazioni>>> GetUltimaEstrazione()
        {
            // Rows are returned only when their date equals the greatest stored date. While the
            // save rule holds, that gives one row per Ruota drawn on the newest date.
            var estrazioni = await _context.Estrazioni.Where(e => e.DataEstrazione == _context.Estrazioni.Max(a => a.DataEstrazione)).ToListAsync();

            if (estrazioni == null)
            {
                return NotFound();
            }
            return estrazioni;

        }
        [HttpGet, Route("[action]"), Route("api/estrazioni/GetElencoDateEstrazioni")]
        public async Task<ActionResult<IEnumerable<DateTime>>> GetElencoDateEstrazioni()
        {
            // Distinct is applied to the projected dates, giving one entry per draw date with no
            // ordering requested.
            var dateEstrazioni = await _context.Estrazioni.Select(u => u.DataEstrazione).Distinct().ToListAsync();

            if (dateEstrazioni == null)
            {
                return NotFound();
            }
            return dateEstrazioni;

        }   
    }

   
}
