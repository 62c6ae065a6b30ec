/*
 * Exposes an HTTP API over an Entity Framework Core context that stores lottery plays, their
 * wheels, bet and stake combinations, tickets, ticket winnings and system groupings. Write actions
 * take the posted bodies, stage them on the shared per-request context, and commit with one
 * SaveChangesAsync at the end. Because of that single save, a batch either persists as a whole or
 * fails as a whole. The sortita and importo write actions call the name-to-id lookup methods
 * further down directly. They await each lookup in turn before adding a row, because one context
 * cannot run overlapping operations. Read actions filter by play, ticket or user id and project
 * the results into DTOs or return entities directly.
 */
using RalmeLin.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace RalmeLin.Controllers
{
    /// <summary>
    /// Each action carries two route templates, and both are appended to "api/Giocate". Every
    /// endpoint therefore answers both at api/Giocate/{ActionName} and at the longer
    /// api/Giocate/api/giocate/{ActionName} path.
    /// </summary>
    [Route("api/[controller]")]
    [ApiController]
    public class GiocateController : ControllerBase
    {
        /// <summary>
        /// Per-request context shared by every action in the instance. Entities added, attached or
        /// removed through it are only written when SaveChangesAsync runs.
        /// </summary>
        private readonly DratetorLottoDBContext _context;

        /// <summary>
        /// Bound JWTSettings value, read once from the options wrapper when the controller is
        /// constructed.
        /// </summary>
        private readonly JWTSettings _jwtsettings;

        /// <summary>
        /// Both arguments come from dependency injection. The options wrapper is unwrapped here, so
        /// later reloads of the configuration are not seen by this instance.
        /// </summary>
        public GiocateController(DratetorLottoDBContext context, IOptions<JWTSettings> jwtsettings)
        {
            _context = context;
            _jwtsettings = jwtsettings.Value;
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocata")]
        public async Task<ActionResult<Giocata>> PostSalvaGiocata([FromBody] Giocata giocata)
        {
            // AddAsync marks the whole posted graph as Added, so any related objects nested in the
            // body are inserted too.
            await _context.Giocate.AddAsync(giocata);
            await _context.SaveChangesAsync();

            // The save has already run here. If the key is store-generated, EF has written the new
            // GiocataId back onto the same object, so both the route value and the body carry it.
            return CreatedAtAction("postSalvaGiocata", new { id = giocata.GiocataId }, giocata);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaGiocata")]
        public async Task<ActionResult<Giocata>> PostModificaGiocata([FromBody] Giocata giocata)
        {
            try
            {
                // Update marks every property of the posted entity as modified. Every column is
                // overwritten with the client's values, and fields missing from the body are saved
                // as their defaults.
                _context.Giocate.Update(giocata);
                await _context.SaveChangesAsync();

                return CreatedAtAction("PostModificaGiocata", new { id = giocata.GiocataId }, giocata);
            }
            catch (Exception ex)
            {
                var errore = ex.Message;

                throw;
            }

        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaVerificaGiocata")]
        public async Task<ActionResult<Giocata>> PostModificaVerificaGiocata([FromBody] Giocata giocata)
        {
            // Attach starts tracking the posted entity as Unchanged. It must already carry the
            // GiocataId of an existing row.
            _context.Giocate.Attach(giocata);

            // Only the two flagged columns appear in the generated UPDATE. Every other value in
            // the body is ignored, which lets a client change the verification state without
            // sending the full record.
            _context.Entry(giocata).Property(x => x.Verificata).IsModified = true;
            _context.Entry(giocata).Property(x => x.StatoGiocataId).IsModified = true;


            await _context.SaveChangesAsync();

            return CreatedAtAction("PostModificaVerificaGiocata", new { id = giocata.GiocataId }, giocata);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataRuota")]
        public async Task<ActionResult<GiocataRuotaDTO>> PostSalvaGiocataRuota([FromBody] GiocataRuotaDTO giocataruotadto)
        {
            // Creates one link row per wheel in the list, pairing the play id with the wheel's
            // RuotaId. No other field of each Ruota is used. An empty list saves nothing but still
            // gets a 201 response.
            foreach (Ruota ruota in giocataruotadto.lstRuota)
            {
                GiocataRuota giocataruota = new GiocataRuota { GiocataId = giocataruotadto.GiocataId, RuotaId = ruota.RuotaId };

                await _context.GiocateRuote.AddAsync(giocataruota);
            }

            await _context.SaveChangesAsync();

            // The response body is only the play id, not the posted DTO.
            return CreatedAtAction("postSalvaGiocataRuota", new { id = giocataruotadto.GiocataId }, giocataruotadto.GiocataId);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSortitaImporto")]
        public async Task<ActionResult<GiocataSortitaImportoDTO>> PostSalvaGiocataSortitaImporto([FromBody] GiocataSortitaImportoDTO giocatasortitaimportodto)
        {
            // Each entry carries a stake value and a bet-type name, and both must be resolved to
            // their table ids. A value or name with no match resolves to 0. The row is still added
            // with that 0, so whether the save succeeds then depends on the database's
            // constraints.
            foreach(ImportoSchedina importoKey in giocatasortitaimportodto.lstImportiSchedina)
            {
                // The two lookups run one after the other and finish before the add. The same
                // context is used for all three operations, and it cannot serve overlapping calls.
                int newImportoId= await GetImportoId(importoKey.valore);
                int newSortitaId = await GetSortitaId(importoKey.sortita);

                GiocataSortitaImporto giocatasortitaimporto = new GiocataSortitaImporto { GiocataId = giocatasortitaimportodto.GiocataId, GiocataSchedinaId= giocatasortitaimportodto.GiocataSchedinaId, SortitaId=newSortitaId,ImportoId=newImportoId};
                
                await _context.GiocateSortiteImporti.AddAsync(giocatasortitaimporto);
            }

            await _context.SaveChangesAsync();

            return CreatedAtAction("postSalvaGiocataSortitaImporto", new { id = giocatasortitaimportodto.GiocataId }, giocatasortitaimportodto.GiocataId);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaListaGiocataSortitaImporto")]
        public async Task<ActionResult<GiocataSortitaImportoDTO>> PostSalvaListaGiocataSortitaImporto([FromBody] List<GiocataSortitaImportoDTO> lstgiocatasortitaimportodto)
        {
            // Handles several tickets of a play at once. All rows from all DTOs are staged first
            // and then committed together by the single save below.
            foreach (GiocataSortitaImportoDTO giocatasortitaimportodto in lstgiocatasortitaimportodto)
            {
                foreach (ImportoSchedina importoKey in giocatasortitaimportodto.lstImportiSchedina)
                {
                    int newImportoId = await GetImportoId(importoKey.valore);
                    int newSortitaId = await GetSortitaId(importoKey.sortita);

                    GiocataSortitaImporto giocatasortitaimporto = new GiocataSortitaImporto { GiocataId = giocatasortitaimportodto.GiocataId, GiocataSchedinaId = giocatasortitaimportodto.GiocataSchedinaId, SortitaId = newSortitaId, ImportoId = newImportoId };

                    await _context.GiocateSortiteImporti.AddAsync(giocatasortitaimporto);
                }
            }

            await _context.SaveChangesAsync();

            // The response reads element [0], so the body must contain at least one DTO.
            return CreatedAtAction("postSalvaGiocataSortitaImporto", new { id = lstgiocatasortitaimportodto[0].GiocataId }, lstgiocatasortitaimportodto[0].GiocataId);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaListaGiocataSortitaImporto")]
        public async Task<ActionResult<GiocataSortitaImportoDTO>> PostModificaListaGiocataSortitaImporto([FromBody] List<GiocataSortitaImportoDTO> lstgiocatasortitaimportodto)
        {
            try
            {
                foreach (GiocataSortitaImportoDTO giocatasortitaimportodto in lstgiocatasortitaimportodto)
                {
                    // A GiocataSchedinaId of 0 is treated as a ticket with no existing
                    // combinations. All of its entries are added without a duplicate check. The
                    // two branches are mutually exclusive.
                    if (giocatasortitaimportodto.GiocataSchedinaId == 0)
                    {
                        foreach (ImportoSchedina importoKey in giocatasortitaimportodto.lstImportiSchedina)
                        {
                            int newImportoId = await GetImportoId(importoKey.valore);
                            int newSortitaId = await GetSortitaId(importoKey.sortita);

                            GiocataSortitaImporto giocatasortitaimporto = new GiocataSortitaImporto { GiocataId = giocatasortitaimportodto.GiocataId, GiocataSchedinaId = giocatasortitaimportodto.GiocataSchedinaId, SortitaId = newSortitaId, ImportoId = newImportoId };

                            _context.GiocateSortiteImporti.Add(giocatasortitaimporto);
                        }

                    }

                    // For a ticket that already exists, each entry is added only if the database
                    // lacks the same play, ticket, sortita and importo combination. Existing rows
                    // are never updated, and rows missing from the list are not removed here; the
                    // delete endpoint does that.
                    if (giocatasortitaimportodto.GiocataSchedinaId != 0)
                    {
                        foreach (ImportoSchedina importoKey in giocatasortitaimportodto.lstImportiSchedina)
                        {
                            int newImportoId = await GetImportoId(importoKey.valore);
                            int newSortitaId = await GetSortitaId(importoKey.sortita);

                            // Selecting the int key makes FirstOrDefaultAsync return 0 when
                            // nothing matches. For example, play 5, ticket 7, SortitaId 2 and
                            // ImportoId 3 returns the existing row's id, or 0 if there is none.
                            // The query reads only saved rows, not ones added earlier in this
                            // loop. Two identical entries in one request are therefore both added.
                            var vecchiogiocatasortitaimportoId = await _context.GiocateSortiteImporti.Where(x => x.GiocataId == giocatasortitaimportodto.GiocataId).Where(x => x.SortitaId == newSortitaId).Where(x => x.ImportoId == newImportoId).Where(x => x.GiocataSchedinaId == giocatasortitaimportodto.GiocataSchedinaId).Select(s => s.GiocataSortitaImportoId).FirstOrDefaultAsync();

                            // The check relies on real row ids never being 0.
                            if (vecchiogiocatasortitaimportoId == 0)
                            {
                                GiocataSortitaImporto giocatasortitaimporto = new GiocataSortitaImporto { GiocataId = giocatasortitaimportodto.GiocataId, GiocataSchedinaId = giocatasortitaimportodto.GiocataSchedinaId, SortitaId = newSortitaId, ImportoId = newImportoId };

                                _context.GiocateSortiteImporti.Add(giocatasortitaimporto);
                            }
                        }

                    }
                }

                await _context.SaveChangesAsync();

                return CreatedAtAction("PostModificaListaGiocataSortitaImporto", new { id = lstgiocatasortitaimportodto[0].GiocataId }, lstgiocatasortitaimportodto[0].GiocataId);
            }
            catch (Exception ex)
            {
                var errore = ex.Message;

                throw;
            }

        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostEliminaListaGiocataSortitaImporto")]
        public async Task<ActionResult<GiocataSortitaImporto>> PostEliminaListaGiocataSortitaImporto([FromBody] List<GiocataSortitaImporto> lstgiocatasortitaimportoeliminato)
        {
            try
            {
                // Posted rows carry the four identifying columns but not their primary key. The
                // key is looked up first, because EF deletes by primary key.
                foreach (GiocataSortitaImporto giocatasortitaimportoeliminata in lstgiocatasortitaimportoeliminato)
                {

                    // A match returns its GiocataSortitaImportoId. No match returns 0, and that 0
                    // is then used as the key.
                    var recuperagiocatasortitaimportoId = await _context.GiocateSortiteImporti.Where(x => x.GiocataId == giocatasortitaimportoeliminata.GiocataId).Where(x => x.SortitaId == giocatasortitaimportoeliminata.SortitaId).Where(x => x.ImportoId == giocatasortitaimportoeliminata.ImportoId).Where(x => x.GiocataSchedinaId == giocatasortitaimportoeliminata.GiocataSchedinaId).Select(s => s.GiocataSortitaImportoId).FirstOrDefaultAsync();

                    giocatasortitaimportoeliminata.GiocataSortitaImportoId = recuperagiocatasortitaimportoId;
                    
                    // Remove starts tracking the posted object itself in the Deleted state. No
                    // entity is loaded from the database.
                    _context.GiocateSortiteImporti.Remove(giocatasortitaimportoeliminata);
                }

                await _context.SaveChangesAsync();

                // The route id is the key looked up for the first element. The body must therefore
                // hold at least one element.
                return CreatedAtAction("PostEliminaListaGiocataSortitaImporto", new {id = lstgiocatasortitaimportoeliminato[0].GiocataSortitaImportoId}, lstgiocatasortitaimportoeliminato);
            }
            catch (Exception ex)
            {
                var errore = ex.Message;

                throw;
            }

        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSistema")]
        public async Task<ActionResult<GiocataSistema>> PostSalvaGiocataSistema([FromBody] GiocataSistema giocatasistema)
        {
            // Inserts the system record as posted. The response carries its GiocataSistemaId after
            // the save.
            await _context.GiocateSistema.AddAsync(giocatasistema);
            await _context.SaveChangesAsync();

            return CreatedAtAction("postSalvaGiocataSistema", new { id = giocatasistema.GiocataSistemaId }, giocatasistema);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedinaDTO>> PostSalvaGiocataSchedina([FromBody] GiocataSchedinaDTO giocataschedinadto)
        {
            // Each posted ticket is copied field by field into a new entity. Its key and any
            // navigation objects are left behind, so every ticket becomes a new row with a fresh
            // id, and no related objects are inserted with it.
            foreach (GiocataSchedina giocataschedina in giocataschedinadto.lstGiocataSchedina)
            {

                GiocataSchedina nuovagiocataschedina = new GiocataSchedina
                {
                    GiocataId = giocataschedina.GiocataId,
                    Numeri = giocataschedina.Numeri,
                    Ruote = giocataschedina.Ruote,
                    PostaEstratto = giocataschedina.PostaEstratto,
                    PostaEstrattoDeterminato = giocataschedina.PostaEstrattoDeterminato,
                    PostaAmbo = giocataschedina.PostaAmbo,
                    PostaAmbetto = giocataschedina.PostaAmbetto,
                    PostaTerno = giocataschedina.PostaTerno,
                    PostaQuaterna = giocataschedina.PostaQuaterna,
                    PostaCinquina = giocataschedina.PostaCinquina,
                    PosizioneEstrattoDeterminato = giocataschedina.PosizioneEstrattoDeterminato,
                    TotalePostaSchedina = giocataschedina.TotalePostaSchedina,
                    DataGiocataRicevitoria = giocataschedina.DataGiocataRicevitoria,
                    CodiceRicevitoria = giocataschedina.CodiceRicevitoria,
                    NumeroTerminale = giocataschedina.NumeroTerminale,
                    NumeroGiocata = giocataschedina.NumeroGiocata,
                    NumeroSerialeScontrino = giocataschedina.NumeroSerialeScontrino,
                    Immagine = giocataschedina.Immagine,
                    TotaleVincitaSchedina = giocataschedina.TotaleVincitaSchedina

                };

                await _context.GiocateSchedina.AddAsync(nuovagiocataschedina);
            }

            await _context.SaveChangesAsync();

            // The route id is the GiocataSchedinaId sent in the DTO, not the ids generated for the
            // new rows. The body is the DTO as it was received.
            return CreatedAtAction("PostSalvaGiocataSchedina", new { id = giocataschedinadto.GiocataSchedinaId }, giocataschedinadto);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedina>> PostModificaGiocataSchedina([FromBody] GiocataSchedina giocataschedina)
        {

            // Update overwrites every column of the ticket identified by GiocataSchedinaId with
            // the posted values.
            _context.GiocateSchedina.Update(giocataschedina);
            await _context.SaveChangesAsync();

            return CreatedAtAction("PostModificaGiocataSchedina", new { id = giocataschedina.GiocataSchedinaId }, giocataschedina);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostEliminaGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedina>> PostEliminaGiocataSchedina([FromBody] GiocataSchedina giocataschedina)
        {
            

            // Deletes by the posted key. The other fields of the body do not select the row.
            _context.GiocateSchedina.Remove(giocataschedina);
            
            await _context.SaveChangesAsync();

            return CreatedAtAction("PostEliminaGiocataSchedina", new { id = giocataschedina.GiocataSchedinaId }, giocataschedina);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaListaGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedina>> PostModificaListaGiocataSchedina([FromBody] List<GiocataSchedina> lstgiocataschedine)
        {
            try
            {

                // Acts as an upsert per element. A non-zero GiocataSchedinaId updates that row
                // with all posted columns, and 0 inserts a new one. Both kinds are committed by
                // the one save below.
                foreach (GiocataSchedina giocataschedina in lstgiocataschedine)
                {
                    if (giocataschedina.GiocataSchedinaId != 0)
                    {
                        _context.GiocateSchedina.Update(giocataschedina);
                    }
                    else
                    {
                        _context.GiocateSchedina.Add(giocataschedina);
                    }
                }


                await _context.SaveChangesAsync();

                // The response reads element [0], so the body must contain at least one ticket.
                return CreatedAtAction("PostModificaListaGiocataSchedina", new { id = lstgiocataschedine[0].GiocataId }, lstgiocataschedine);
            }
            catch (Exception ex)
            {
                var errore = ex.Message;

                throw;
            }

        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostEliminaListaGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedina>> PostEliminaListaGiocataSchedina([FromBody] List<GiocataSchedina> lstgiocataschedine)
        {

            // Every listed ticket is deleted by its key in the same save. If any delete fails,
            // none of them is applied.
            foreach (GiocataSchedina giocataschedina in lstgiocataschedine)
            {

                _context.GiocateSchedina.Remove(giocataschedina);
            }

            await _context.SaveChangesAsync();

            // The route id is the first element's GiocataId, so the list must not be empty.
            return CreatedAtAction("PostEliminaListaGiocataSchedina", new { id = lstgiocataschedine[0].GiocataId }, lstgiocataschedine);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostModificaListaGiocataTotaleVincitaSchedina")]
        public async Task<ActionResult<GiocataSchedina>> PostModificaListaGiocataTotaleVincitaSchedina([FromBody] List<GiocataSchedina> lstgiocataschedine)
        {

            // Each ticket is attached as Unchanged and only TotaleVincitaSchedina is flagged. The
            // save therefore writes just the winnings total, and each element must carry the key
            // of an existing ticket.
            foreach (GiocataSchedina giocataschedina in lstgiocataschedine)
            {
                _context.GiocateSchedina.Attach(giocataschedina);
                _context.Entry(giocataschedina).Property(x => x.TotaleVincitaSchedina).IsModified = true;
            }


            await _context.SaveChangesAsync();

            return CreatedAtAction("PostModificaListaGiocataTotaleVincitaSchedina", new { id = lstgiocataschedine[0].GiocataId }, lstgiocataschedine);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSchedineVincita")]
        public async Task<ActionResult<GiocataSchedinaVincita>> PostSalvaGiocataSchedineVincita([FromBody] List<GiocataSchedinaVincita> lstgiocataschedinavincita)
        {
            try
            {
                // All winning rows are staged and then saved in one batch inside the try.
                foreach (var item in lstgiocataschedinavincita)
                {
                    await _context.GiocateSchedineVincite.AddAsync(item);
                }
                await _context.SaveChangesAsync();
            }
            catch (Exception e)
            {
                var errore = e.Message;
                // The inner exception usually holds the database error behind a failed save. The
                // catch reads both messages and then rethrows the original exception unchanged.
                var inner = e.InnerException?.Message;

                throw;
            }
            

            // Read after the save, so a store-generated key of the first row is already filled in.
            // The list must hold at least one item.
            return CreatedAtAction("PostSalvaGiocataSchedineVincita", new { id = lstgiocataschedinavincita[0].GiocataSchedinaVincitaId }, lstgiocataschedinavincita);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSistemaGruppo")]
        public async Task<ActionResult<GiocataSistemaGruppoDTO>> PostSalvaGiocataSistemaGruppo([FromBody] GiocataSistemaGruppoDTO giocatasistemagruppodto)
        {
            // Only GiocataSistemaId and Gruppo are copied into new entities. Each posted group
            // becomes a new row regardless of any key it carries.
            foreach (GiocataSistemaGruppo giocatasistemagruppo in giocatasistemagruppodto.lstGiocataSistemaGruppo)
            {

                GiocataSistemaGruppo nuovagiocatasistemagruppo = new GiocataSistemaGruppo
                {
                    GiocataSistemaId = giocatasistemagruppo.GiocataSistemaId,
                    Gruppo = giocatasistemagruppo.Gruppo,

                };

                await _context.GiocateSistemaGruppi.AddAsync(nuovagiocatasistemagruppo);
            }

            await _context.SaveChangesAsync();

            // The route id is the GiocataSistemaGruppoId sent in the DTO, not an id of the rows
            // just inserted.
            return CreatedAtAction("postSalvaGiocataSistemaGruppo", new { id = giocatasistemagruppodto.GiocataSistemaGruppoId }, giocatasistemagruppodto);
        }

        [HttpPost]
        [Route("[action]")]
        [Route("api/giocate/PostSalvaGiocataSistemaRaggruppamento")]
        public async Task<ActionResult<GiocataSistemaRaggruppamentoDTO>> PostSalvaGiocataSistemaRaggruppamento([FromBody] GiocataSistemaRaggruppamentoDTO giocatasistemaraggruppamentodto)
        {
            // Mirrors the group endpoint: only GiocataSistemaId and Raggruppamento are copied into
            // fresh rows.
            foreach (GiocataSistemaRaggruppamento giocatasistemaraggruppamento in giocatasistemaraggruppamentodto.lstGiocataSistemaRaggruppamento)
            {

                GiocataSistemaRaggruppamento nuovagiocatasistemaraggruppamento = new GiocataSistemaRaggruppamento
                {
                    GiocataSistemaId = giocatasistemaraggruppamento.GiocataSistemaId,
                    Raggruppamento = giocatasistemaraggruppamento.Raggruppamento,

                };

                await _context.GiocateSistemaRaggruppamenti.AddAsync(nuovagiocatasistemaraggruppamento);
            }

            await _context.SaveChangesAsync();

            return CreatedAtAction("postSalvaGiocataSistemaRaggruppamento", new { id = giocatasistemaraggruppamentodto.GiocataSistemaRaggruppamentoId }, giocatasistemaraggruppamentodto);
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetLastGiocataId")]
        public async Task<int> GetLastGiocataId()
        {
            // Takes the highest GiocataId in the whole table, with no filter by user. The table is
            // expected to hold at least one play.
            var ultimagiocata = await _context.Giocate.OrderByDescending(u => u.GiocataId).FirstOrDefaultAsync();

            return ultimagiocata.GiocataId;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetElencoGiocate")]
        public async Task<ActionResult<IEnumerable<GiocataDTO>>> GetElencoGiocate(int UserId)
        {
            // Lists only the active plays of the given user, newest DataInserimento first. The
            // type and state names are read through navigations inside the Select, so EF builds
            // the joins from the projection itself. The sort runs on the projected
            // DataInserimento.
            var lstgiocate = await _context.Giocate.Include(g => g.TipiGiocata).Include(g => g.StatiGiocata).Include(g => g.GiocateSistema).Where(g => g.Attiva == true).Where(g => g.UserId == UserId).Select(s => new GiocataDTO
            {
                GiocataId = s.GiocataId,
                DataInserimento = s.DataInserimento,
                DataGiocata = s.DataGiocata,
                NomeTipoGiocata = s.TipiGiocata.NomeTipoGiocata,
                StatoGiocataId = s.StatoGiocataId,
                NomeStatoGiocata = s.StatiGiocata.NomeStatoGiocata,
                GiocateSistema = s.GiocateSistema,
                Salvadanaio= s.Salvadanaio
            }).OrderByDescending(ord => ord.DataInserimento).ToListAsync();

            return lstgiocate;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetGiocateScheda")]
        public async Task<ActionResult<GiocataDTO>> GetGiocateScheda(int GiocataId)
        {
            // Loads one play with its names, wheels, bet and stake rows and system details.
            // AsSplitQuery sends the collections as separate SQL queries. A single join of wheels
            // with bet and stake rows would repeat each wheel once per bet row.
            var giocatascheda = await _context.Giocate.Include(g => g.TipiGiocata).Include(g=>g.StatiGiocata).Include(g=>g.GiocateRuote).Include(g => g.GiocateSortiteImporti).Include(g=>g.GiocateSistema).Where(g => g.GiocataId == GiocataId).Select(s => new GiocataDTO
            {
                GiocataId = s.GiocataId,
                NoteGiocata = s.NoteGiocata,
                DataInserimento = s.DataInserimento,
                DataGiocata = s.DataGiocata,
                Numeri = s.Numeri,
                Attiva = s.Attiva,
                Verificata = s.Verificata,
                TipoGiocataId = s.TipoGiocataId,
                NomeTipoGiocata = s.TipiGiocata.NomeTipoGiocata,
                NomeStatoGiocata = s.StatiGiocata.NomeStatoGiocata,
                StatoGiocataId = s.StatoGiocataId,
                GiocateSortiteImporti=s.GiocateSortiteImporti,
                GiocateSistema=s.GiocateSistema,
                GiocateSistemaGruppi = s.GiocateSistema.GiocateSistemaGruppi,
                GiocateSistemaRaggruppamenti= s.GiocateSistema.GiocateSistemiRaggruppamenti,
                Ruote = s.GiocateRuote.Select(ru => new Ruota { RuotaId=ru.Ruota.RuotaId, NomeRuota=ru.Ruota.NomeRuota}).ToList(),
                Sortite = s.GiocateSortiteImporti.Select(so => new Sortita { SortitaId = so.SortitaId, NomeSortita = so.Sortita.NomeSortita }).ToList(),
                Importi = s.GiocateSortiteImporti.Select(im => new Importo { ImportoId = im.ImportoId, NomeImporto = im.Importo.NomeImporto }).ToList(),

            }).AsSplitQuery().FirstOrDefaultAsync();

            // When no play matches, the value is null. ASP.NET Core by default sends that as 204
            // No Content rather than 404.
            return giocatascheda;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetDateGiocate")]
        public async Task<GiocataDateDTO> GetDateGiocate(int UserId)
        {
            var giocataDate = new GiocataDateDTO();
            // This query is not executed here. Each of the six uses below sends its own SQL query,
            // and all of them keep only plays of this user that have a DataGiocata.
            var giocateConData = _context.Giocate.Where(s => s.UserId == UserId && s.DataGiocata != null);

            // Years and months are collected independently, with no pairing and no guaranteed
            // order. Plays in March of one year and November of the next give years with two
            // entries and months [3, 11] in either order.
            giocataDate.lstAnniGiocate = await giocateConData.Select(d => d.DataGiocata.Value.Year).Distinct().ToListAsync();
            giocataDate.lstMesiGiocate = await giocateConData.Select(d => d.DataGiocata.Value.Month).Distinct().ToListAsync();


            // The int? cast makes Max and Min return null on an empty set instead of throwing, and
            // ?? turns that into 0. MeseMax and MeseMin are taken across all years, not within
            // AnnoMax and AnnoMin. In the example above they are 11 and 3.
            giocataDate.AnnoMax = giocateConData.Max(f => (int?)f.DataGiocata.Value.Year) ?? 0;
            giocataDate.MeseMax = giocateConData.Max(f => (int?)f.DataGiocata.Value.Month) ?? 0;            
            giocataDate.AnnoMin = giocateConData.Min(f => (int?)f.DataGiocata.Value.Year) ?? 0;
            giocataDate.MeseMin = giocateConData.Min(f => (int?)f.DataGiocata.Value.Month) ?? 0;


            // The result is already computed, so Task.FromResult only wraps it for the awaited
            // return.
            return await Task.FromResult(giocataDate);
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetLastGiocataSistemaId")]
        public async Task<int> GetLastGiocataSistemaId()
        {
            // Returns the highest GiocataSistemaId across all systems, with the same expectation
            // of a non-empty table.
            var ultimagiocatasistema = await _context.GiocateSistema.OrderByDescending(u => u.GiocataSistemaId).FirstOrDefaultAsync();

            return ultimagiocatasistema.GiocataSistemaId;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetRuotaId")]
        public async Task<int> GetRuotaId(string nomeruota)
        {
            // Exact name match with no ordering, so if names repeat, whichever row the database
            // returns first wins. An unknown name yields 0.
            var ruota = await _context.Ruote.Where(u => u.NomeRuota == nomeruota).FirstOrDefaultAsync();

            int ruotaId = 0;

            if (ruota != null)
            {
                ruotaId = ruota.RuotaId;
            } else
            {
                ruotaId = 0;
            }

            return ruotaId;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetSortitaId")]
        public async Task<int> GetSortitaId(string nomesortita)
        {
            // Used by the sortita and importo write actions as well as over HTTP. An unknown
            // bet-type name yields 0 rather than an error.
            var sortita = await _context.Sortite.Where(u => u.NomeSortita == nomesortita).FirstOrDefaultAsync();

            int sortitaId = 0;

            if (sortita != null)
            {
                sortitaId = sortita.SortitaId;
            }
            else
            {
                sortitaId = 0;
            }

            return sortitaId;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetImportoId")]
        public async Task<int> GetImportoId(double nomeimporto)
        {
            // Compares the stake value for exact floating-point equality in SQL. 0.5 finds only a
            // row storing exactly 0.5. A value with no match yields 0.
            var importo = await _context.Importi.Where(u => u.NomeImporto == nomeimporto).FirstOrDefaultAsync();

            int importoId = 0;

            if (importo != null)
            {
                importoId = importo.ImportoId;
            }
            else
            {
                importoId = 0;
            }

            return importoId;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetGiocateSortiteImporti")]
        public async Task<ActionResult<GiocataDTO>> GetGiocateSortiteImporti(int GiocataId)
        {
            // A reduced form of GetGiocateScheda covering only the bet and stake rows, with the
            // same parallel Sortite and Importi lists. An unknown play gives a null value.
            var giocateSortiteImporti = await _context.Giocate.Include(g => g.GiocateSortiteImporti).Where(g => g.GiocataId == GiocataId).Select(s => new GiocataDTO
            {
                GiocataId = s.GiocataId,
                GiocateSortiteImporti = s.GiocateSortiteImporti,
                Sortite = s.GiocateSortiteImporti.Select(so => new Sortita { SortitaId = so.SortitaId, NomeSortita = so.Sortita.NomeSortita }).ToList(),
                Importi = s.GiocateSortiteImporti.Select(im => new Importo { ImportoId = im.ImportoId, NomeImporto = im.Importo.NomeImporto }).ToList(),
            }).FirstOrDefaultAsync();

            return giocateSortiteImporti;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetListaGiocateSortiteImportiSchedina")]
        public async Task<List<GiocataSortitaImporto>> GetListaGiocateSortiteImportiSchedina(int GiocataId,int GiocataSchedinaId)
        {
            // The projection copies only the two ids and the Sortita and Importo navigations.
            // GiocataSortitaImportoId, SortitaId and ImportoId come back as 0 in every returned
            // row. No match gives an empty list.
            var listagiocateSortiteImportischedina = await _context.GiocateSortiteImporti.Where(g => g.GiocataId == GiocataId).Where(g=>g.GiocataSchedinaId== GiocataSchedinaId).Select(s => new GiocataSortitaImporto
            {
                GiocataId=s.GiocataId,
                GiocataSchedinaId=s.GiocataSchedinaId,
                Sortita = s.Sortita,
                Importo=s.Importo,
            }).ToListAsync();

            return listagiocateSortiteImportischedina;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetGiocateRuote")]
        public async Task<ActionResult<GiocataDTO>> GetGiocateRuote(int GiocataId)
        {
            // Returns only the play id and its wheels, mapped from the link rows to Ruota objects.
            var giocateRuote = await _context.Giocate.Where(g => g.GiocataId == GiocataId).Select(s => new GiocataDTO
            {
                GiocataId = s.GiocataId,
                Ruote = s.GiocateRuote.Select(ru => new Ruota { RuotaId = ru.Ruota.RuotaId, NomeRuota = ru.Ruota.NomeRuota }).ToList(),
                
            }).FirstOrDefaultAsync();

            return giocateRuote;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetGiocateNumeriSistema")]
        public async Task<ActionResult<GiocataDTO>> GetGiocateNumeriSistema(int GiocataId)
        {
            // Returns only the play id and its stored Numeri value.
            var giocateNumeriSistema = await _context.Giocate.Where(g => g.GiocataId == GiocataId).Select(s => new GiocataDTO
            {
                GiocataId = s.GiocataId,
                Numeri = s.Numeri,

            }).FirstOrDefaultAsync();

            return giocateNumeriSistema;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetTipoGiocata")]
        public async Task<string> GetTipoGiocata(int TipoGiocataId)
        {
            // A missing type id gives an empty string, not an error status.
            var tipogiocata = await _context.TipiGiocata.Where(u => u.TipoGiocataId == TipoGiocataId).FirstOrDefaultAsync();

            string nometipogiocata = string.Empty;

            if (tipogiocata != null)
            {
                nometipogiocata = tipogiocata.NomeTipoGiocata;
            }
            else
            {
                nometipogiocata = string.Empty;
            }

            return nometipogiocata;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetStatoGiocata")]
        public async Task<string> GetStatoGiocata(int StatoGiocataId)
        {
            // A missing state id gives an empty string, the same as GetTipoGiocata.
            var statogiocata = await _context.StatiGiocata.Where(u => u.StatoGiocataId == StatoGiocataId).FirstOrDefaultAsync();

            string nomestatogiocata = string.Empty;

            if (statogiocata != null)
            {
                nomestatogiocata = statogiocata.NomeStatoGiocata;
            }
            else
            {
                nomestatogiocata = string.Empty;
            }

            return nomestatogiocata;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetStatiGiocata")]
        public async Task<List<StatoGiocata>> GetStatiGiocata(int StatoGiocataId)
        {
            // The query has no filter, so every StatoGiocata row is returned whatever id is
            // passed.
            var statogiocata = await _context.StatiGiocata.ToListAsync();

            return statogiocata;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetGiocataSchedina")]
        public async Task<ActionResult<GiocataSchedina>> GetGiocataSchedina(int GiocataSchedinaId)
        {
            // Unlike the list endpoints, a missing ticket gives an explicit 404.
            var giocataschedina = await _context.GiocateSchedina.Where(u => u.GiocataSchedinaId == GiocataSchedinaId).FirstOrDefaultAsync();

            if (giocataschedina == null)
            {
                return NotFound();
            }

            return giocataschedina;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetElencoGiocateSchedine")]
        public async Task<ActionResult<IEnumerable<GiocataSchedina>>> GetElencoGiocateSchedine(int GiocataId)
        {
            // ToListAsync returns an empty list rather than null. A play without tickets therefore
            // gets 200 with an empty array, and the null check never produces 404.
            var giocateschedine = await _context.GiocateSchedina.Where(u => u.GiocataId == GiocataId).ToListAsync();

            if (giocateschedine == null)
            {
                return NotFound();
            }

            return giocateschedine;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetElencoGiocateSchedineId")]
        public async Task<ActionResult<IEnumerable<int>>> GetElencoGiocateSchedineId(int GiocataId)
        {
            // Only the ticket ids, in ascending order. An empty result also returns 200 with an
            // empty array.
            var giocateschedine = await _context.GiocateSchedina.Where(u => u.GiocataId == GiocataId).OrderBy(s => s.GiocataSchedinaId).Select(s => s.GiocataSchedinaId).ToListAsync();

            if (giocateschedine == null)
            {
                return NotFound();
            }

            return giocateschedine;
        }

        [HttpGet]
        [Route("[action]")]
        [Route("api/giocate/GetElencoGiocateSchedineVincite")]
        public async Task<ActionResult<IEnumerable<GiocataSchedinaVincitaDTO>>> GetElencoGiocateSchedineVincite(int GiocataId)
        {
            // Each winning row is joined to its ticket through the GiocateSchedine navigation. The
            // filter keeps rows whose ticket belongs to the given play. The stakes (Posta fields)
            // come from the ticket, while the hit counts (Uscite) and winnings (Vincita) come from
            // the winning row itself.
            var lstgiocateschedinavincite = await _context.GiocateSchedineVincite.Include(g => g.GiocateSchedine).Where(g => g.GiocateSchedine.GiocataId == GiocataId).Select(s => new GiocataSchedinaVincitaDTO
            {
                GiocataSchedinaId = s.GiocataSchedinaId,
                Numeri = s.Numeri,
                Ruota = s.Ruota,
                PostaEstratto = s.GiocateSchedine.PostaEstratto,
                PostaEstrattoDeterminato = s.GiocateSchedine.PostaEstrattoDeterminato,
                PostaAmbetto = s.GiocateSchedine.PostaAmbetto,
                PostaAmbo = s.GiocateSchedine.PostaAmbo,
                PostaTerno = s.GiocateSchedine.PostaTerno,
                PostaQuaterna = s.GiocateSchedine.PostaQuaterna,
                PostaCinquina = s.GiocateSchedine.PostaCinquina,
                UsciteEstratto = s.UsciteEstratto,
                UsciteEstrattoDeterminato= s.UsciteEstrattoDeterminato,
                UsciteAmbetto = s.UsciteAmbetto,
                UsciteAmbo= s.UsciteAmbo,
                UsciteTerno= s.UsciteTerno,
                UsciteQuaterna= s.UsciteQuaterna,
                UsciteCinquina= s.UsciteCinquina,
                VincitaEstratto = s.VincitaEstratto,
                VincitaEstrattoDeterminato= s.VincitaEstrattoDeterminato,
                VincitaAmbetto= s.VincitaAmbetto,
                VincitaAmbo= s.VincitaAmbo,
                VincitaTerno= s.VincitaTerno,
                VincitaQuaterna= s.VincitaQuaterna,
                VincitaCinquina= s.VincitaCinquina
            }).ToListAsync();

            return lstgiocateschedinavincite;
        }
    }
}
