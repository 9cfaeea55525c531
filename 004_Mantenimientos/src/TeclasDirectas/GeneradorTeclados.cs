/*
 * Builds, once per process, one shared array of Teclado layouts and then keeps it in a static
 * field. ExtraerTeclados picks the list from the first true flag among Globales.EsPrinotec, EsDina,
 * EsEvlanix and EsValrorex. When none of these is set it uses Teclado.RightToLeft, then
 * FuncionesGenerales.PC_Chino, and otherwise falls back to a default list. Dispose walks the same
 * array and releases every bitmap marked as loaded, then forces a garbage collection. The array
 * must exist before Dispose runs, either built by ExtraerTeclados or assigned through ArrTeclados.
 * Assigning null through the property makes the next ExtraerTeclados call build the list again.
 */
using System;
using GarbeLor;
using System.Windows.Forms;

namespace Mantenimientos.TeclasDirectas
{
    /// <summary>
    /// All state lives in one static field, so every caller shares the same Teclado instances and
    /// the bitmaps they load.
    /// </summary>
    static class GeneradorTeclados
    {
        /// <summary>
        /// Null means "not built yet". ExtraerTeclados treats any non-null value as final, whatever
        /// branch or caller produced it.
        /// </summary>
        private static Teclado[] arrTeclados;

        #region Propiedades
        /// <summary>
        /// The setter replaces the cached array without releasing the bitmaps of the old one. Call
        /// Dispose first if those images should be freed. Assigning null then makes ExtraerTeclados
        /// rebuild the list from the current flags.
        /// </summary>
        public static Teclado[] ArrTeclados
        {
            get { return arrTeclados; }
            set { arrTeclados = value; }
        }
        #endregion

        /// <summary>
        /// Only images whose BmpCargado flag is set are released. The array and its Teclado objects
        /// stay in place, so ExtraerTeclados will not rebuild afterwards. The loop reads
        /// arrTeclados.Length, so the array must have been assigned before this call.
        /// </summary>
        public static void Dispose()
        {
            // Visits every slot in order. Each element is read through its BmpCargado property, so
            // every slot of the array is expected to hold a Teclado.
            for (int i = 0; i < arrTeclados.Length;i++ )
            {
                Teclado teclado = arrTeclados[i];
                // The flag, not the Bmp reference alone, decides whether anything counts as
                // loaded. An entry flagged as loaded but with a null Bmp still has its flag
                // cleared below.
                if (teclado.BmpCargado)
                {
                    if (teclado.Bmp != null)
                        teclado.Bmp.Dispose();
                    // Clearing the flag inside the branch means a second Dispose call skips
                    // entries already released. Entries that were never loaded are left untouched.
                    teclado.BmpCargado = false;
                }
            }
            // A full collection is forced right after the images are disposed, so the memory they
            // held is reclaimed at once rather than at the runtime's next chosen point. This adds
            // a pause to every Dispose call.
            System.GC.Collect();
        }
        /// <summary>
        /// Builds the list only when the cache is null, so later calls return at once even if the
        /// edition flags, RightToLeft or PC_Chino have changed since. Set ArrTeclados to null first
        /// to pick up such a change. Each branch sizes its array to exactly the number of
        /// assignments that follow. Adding or removing a layout means changing both the array
        /// length and the indices after it.
        /// </summary>
        public static void ExtraerTeclados()
        {
            // This null check is the whole caching rule. Nothing here compares the stored list
            // with the current settings.
            if (arrTeclados == null)
            {
                // The edition flags are tested in a fixed order, and the first true one wins. If
                // both EsPrinotec and EsDina were true, only the 41-entry EsPrinotec list would be
                // built.
                if (Globales.EsPrinotec)
                {
                    // The 41 slots are filled at indices 0 to 40, in these groups: 7 prinotec_l and
                    // self-service entries, 5 wind, 11 mistral, 14 tornado and star, and 3 500
                    // self-service. Unlike the default list, there are no l5 entries.
                    arrTeclados = new Teclado[41];
                    // Four prinotec_l entries take the first slots. Two dibal self-service types
                    // and one prinotec self-service type follow, so the first group mixes both
                    // prefixes.
                    arrTeclados[0] = new Teclado(Teclado.TipoTeclado.prinotec_l_850_70);
                    arrTeclados[1] = new Teclado(Teclado.TipoTeclado.prinotec_l_860);
                    arrTeclados[2] = new Teclado(Teclado.TipoTeclado.prinotec_l_864);
                    arrTeclados[3] = new Teclado(Teclado.TipoTeclado.prinotec_l_865);
                    arrTeclados[4] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_100);
                    arrTeclados[5] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150);
                    arrTeclados[6] = new Teclado(Teclado.TipoTeclado.prinotec_l_selfservice_150_15);

                    // From here on, the EsPrinotec list reuses the same dibal_ types as the default
                    // list. Because there are no l5 entries, every later index is two lower than
                    // in the default list: dibal_wind_76_10 sits at 10 here and at 12 there.
                    arrTeclados[7] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_5);
                    arrTeclados[8] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_5);
                    arrTeclados[9] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_10);
                    arrTeclados[10] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_10);
                    arrTeclados[11] = new Teclado(Teclado.TipoTeclado.dibal_wind_bluegraphic_76_10);

                    arrTeclados[12] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5);
                    arrTeclados[13] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10);
                    arrTeclados[14] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_5);
                    arrTeclados[15] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_5);
                    arrTeclados[16] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_10);
                    arrTeclados[17] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_10);
                    arrTeclados[18] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_76_10);

                    arrTeclados[19] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_5);
                    arrTeclados[20] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_10);
                    arrTeclados[21] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_75_10);
                    arrTeclados[22] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5_torre);
                    arrTeclados[23] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10_torre);

                    // Tornado and star models are listed back to back without a separating group.
                    // Each model has the same seven sizes, at indices 24 to 30 and 31 to 37.
                    arrTeclados[24] = new Teclado(Teclado.TipoTeclado.dibal_tornado_105_20);
                    arrTeclados[25] = new Teclado(Teclado.TipoTeclado.dibal_tornado_140_20);
                    arrTeclados[26] = new Teclado(Teclado.TipoTeclado.dibal_tornado_alphanumeric_75_20);
                    arrTeclados[27] = new Teclado(Teclado.TipoTeclado.dibal_tornado_bluegraphic_75_20);
                    arrTeclados[28] = new Teclado(Teclado.TipoTeclado.dibal_tornado_135_20);
                    arrTeclados[29] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_150_20);
                    arrTeclados[30] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_208_20);
                    arrTeclados[31] = new Teclado(Teclado.TipoTeclado.dibal_star_105_20);
                    arrTeclados[32] = new Teclado(Teclado.TipoTeclado.dibal_star_140_20);
                    arrTeclados[33] = new Teclado(Teclado.TipoTeclado.dibal_star_alphanumeric_75_20);
                    arrTeclados[34] = new Teclado(Teclado.TipoTeclado.dibal_star_bluegraphic_75_20);
                    arrTeclados[35] = new Teclado(Teclado.TipoTeclado.dibal_star_135_20);
                    arrTeclados[36] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_150_20);
                    arrTeclados[37] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_208_20);

                    // The three 500 self-service types close the list, at indices 38 to 40.
                    arrTeclados[38] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_100);
                    arrTeclados[39] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_150);
                    arrTeclados[40] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_208);
                }
                else if (Globales.EsDina)
                {
                    // The EsDina list holds 16 entries, all with the dina_ prefix, grouped as w (0
                    // to 4), m (5 to 11), t (12, 13) and s (14, 15). None of the dibal_ types
                    // appear here.
                    arrTeclados = new Teclado[16];
                    arrTeclados[0] = new Teclado(Teclado.TipoTeclado.dina_w_alphanumeric_76_5);
                    arrTeclados[1] = new Teclado(Teclado.TipoTeclado.dina_w_76_5);
                    arrTeclados[2] = new Teclado(Teclado.TipoTeclado.dina_w_alphanumeric_76_10);
                    arrTeclados[3] = new Teclado(Teclado.TipoTeclado.dina_w_76_10);
                    arrTeclados[4] = new Teclado(Teclado.TipoTeclado.dina_w_bluegraphic_76_10);

                    // The m group mirrors the seven mistral sizes of the other lists, from 75_5
                    // through bluegraphic_76_10. The 75-wide alphanumeric and torre variants are
                    // absent.
                    arrTeclados[5] = new Teclado(Teclado.TipoTeclado.dina_m_75_5);
                    arrTeclados[6] = new Teclado(Teclado.TipoTeclado.dina_m_105_10);
                    arrTeclados[7] = new Teclado(Teclado.TipoTeclado.dina_m_alphanumeric_76_5);
                    arrTeclados[8] = new Teclado(Teclado.TipoTeclado.dina_m_76_5);
                    arrTeclados[9] = new Teclado(Teclado.TipoTeclado.dina_m_alphanumeric_76_10);
                    arrTeclados[10] = new Teclado(Teclado.TipoTeclado.dina_m_76_10);
                    arrTeclados[11] = new Teclado(Teclado.TipoTeclado.dina_m_bluegraphic_76_10);

                    arrTeclados[12] = new Teclado(Teclado.TipoTeclado.dina_t_105_20);
                    arrTeclados[13] = new Teclado(Teclado.TipoTeclado.dina_t_140_20);

                    arrTeclados[14] = new Teclado(Teclado.TipoTeclado.dina_s_105_20);
                    arrTeclados[15] = new Teclado(Teclado.TipoTeclado.dina_s_140_20);
                }
                else if (Globales.EsEvlanix)
                {
                    // The EsEvlanix list has only two entries, and both use the Orion_ types.
                    arrTeclados = new Teclado[2];
                    arrTeclados[0] = new Teclado(Teclado.TipoTeclado.Orion_1_2);
                    arrTeclados[1] = new Teclado(Teclado.TipoTeclado.Orion_5);
                }
                else if (Globales.EsValrorex)
                {
                    // The EsValrorex list is a single-element array. Index 0 is the only valid
                    // position, and Dispose handles just that one entry.
                    arrTeclados = new Teclado[1];
                    arrTeclados[0] = new Teclado(Teclado.TipoTeclado.valrorex_mistral_75_5);
                }
                else
                {
                    // RightToLeft is tested before PC_Chino, so a setup where both are true gets
                    // this shorter list. This branch is reached only when none of the four edition
                    // flags is set.
                    if (Teclado.RightToLeft)
                    { 
                        // The 33 entries break down as 7 l, 2 l5, 5 wind, 12 mistral and 7 star.
                        // The tornado and 500 self-service groups of the default list are left
                        // out. The star group therefore starts at index 26 instead of 33.
                        arrTeclados = new Teclado[33];
                        arrTeclados[0] = new Teclado(Teclado.TipoTeclado.dibal_l_850_70);
                        arrTeclados[1] = new Teclado(Teclado.TipoTeclado.dibal_l_860);
                        arrTeclados[2] = new Teclado(Teclado.TipoTeclado.dibal_l_864);
                        arrTeclados[3] = new Teclado(Teclado.TipoTeclado.dibal_l_865);
                        arrTeclados[4] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_100);
                        arrTeclados[5] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150);
                        arrTeclados[6] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150_15);

                        // The l5 entries at indices 7 and 8 appear in all three non-edition lists
                        // but not in the EsPrinotec list.
                        arrTeclados[7] = new Teclado(Teclado.TipoTeclado.dibal_l5_864);
                        arrTeclados[8] = new Teclado(Teclado.TipoTeclado.dibal_l5_75_10);

                        arrTeclados[9] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_5);
                        arrTeclados[10] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_5);
                        arrTeclados[11] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_10);
                        arrTeclados[12] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_10);
                        arrTeclados[13] = new Teclado(Teclado.TipoTeclado.dibal_wind_bluegraphic_76_10);

                        arrTeclados[14] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5);
                        arrTeclados[15] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10);
                        arrTeclados[16] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_5);
                        arrTeclados[17] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_5);
                        arrTeclados[18] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_10);
                        arrTeclados[19] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_10);
                        arrTeclados[20] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_76_10);

                        arrTeclados[21] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_5);
                        arrTeclados[22] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_10);
                        arrTeclados[23] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_75_10);
                        arrTeclados[24] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5_torre);
                        arrTeclados[25] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10_torre);

                        arrTeclados[26] = new Teclado(Teclado.TipoTeclado.dibal_star_105_20);
                        arrTeclados[27] = new Teclado(Teclado.TipoTeclado.dibal_star_140_20);
                        arrTeclados[28] = new Teclado(Teclado.TipoTeclado.dibal_star_alphanumeric_75_20);
                        arrTeclados[29] = new Teclado(Teclado.TipoTeclado.dibal_star_bluegraphic_75_20);
                        arrTeclados[30] = new Teclado(Teclado.TipoTeclado.dibal_star_135_20);
                        arrTeclados[31] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_150_20);
                        arrTeclados[32] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_208_20);
                    }
                    else if (FuncionesGenerales.PC_Chino)
                    {
                        // The 55 entries are the 43 of the default list plus 12 extra types: ten
                        // _4 sizes, star_105_4 and mistral_pos_105_4 (3 wind, 4 mistral 76 and
                        // 105, 3 mistral 75 and torre, 1 star, 1 mistral pos). That gives 43 + 12
                        // = 55.
                        arrTeclados = new Teclado[55];
                        arrTeclados[0] = new Teclado(Teclado.TipoTeclado.dibal_l_850_70);
                        arrTeclados[1] = new Teclado(Teclado.TipoTeclado.dibal_l_860);
                        arrTeclados[2] = new Teclado(Teclado.TipoTeclado.dibal_l_864);
                        arrTeclados[3] = new Teclado(Teclado.TipoTeclado.dibal_l_865);
                        arrTeclados[4] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_100);
                        arrTeclados[5] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150);
                        arrTeclados[6] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150_15);

                        arrTeclados[7] = new Teclado(Teclado.TipoTeclado.dibal_l5_864);
                        arrTeclados[8] = new Teclado(Teclado.TipoTeclado.dibal_l5_75_10);

                        // Each _4 variant is placed just before its matching _5 or _10 entry. This
                        // shifts later indices compared with the default list: dibal_wind_76_10 is
                        // at 14 here and at 12 there.
                        arrTeclados[9] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_4);
                        arrTeclados[10] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_5);
                        arrTeclados[11] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_4);
                        arrTeclados[12] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_5);
                        arrTeclados[13] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_10);
                        arrTeclados[14] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_10);
                        arrTeclados[15] = new Teclado(Teclado.TipoTeclado.dibal_wind_bluegraphic_76_4);
                        arrTeclados[16] = new Teclado(Teclado.TipoTeclado.dibal_wind_bluegraphic_76_10);

                        arrTeclados[17] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5);
                        // The same interleaving applies to mistral. For example,
                        // dibal_mistral_105_10 moves from 15 in the default list to 19 here.
                        arrTeclados[18] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_4);
                        arrTeclados[19] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10);
                        arrTeclados[20] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_4);
                        arrTeclados[21] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_5);
                        arrTeclados[22] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_4);
                        arrTeclados[23] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_5);
                        arrTeclados[24] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_10);
                        arrTeclados[25] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_10);
                        arrTeclados[26] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_76_4);
                        arrTeclados[27] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_76_10);

                        arrTeclados[28] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_4);
                        arrTeclados[29] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_5);
                        arrTeclados[30] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_10);
                        arrTeclados[31] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_75_4);
                        arrTeclados[32] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_75_10);
                        // The torre group gains dibal_mistral_105_4_torre between its two default
                        // members, which pushes tornado to start at index 36.
                        arrTeclados[33] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5_torre);
                        arrTeclados[34] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_4_torre);
                        arrTeclados[35] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10_torre);

                        arrTeclados[36] = new Teclado(Teclado.TipoTeclado.dibal_tornado_105_20);
                        arrTeclados[37] = new Teclado(Teclado.TipoTeclado.dibal_tornado_140_20);
                        arrTeclados[38] = new Teclado(Teclado.TipoTeclado.dibal_tornado_alphanumeric_75_20);
                        arrTeclados[39] = new Teclado(Teclado.TipoTeclado.dibal_tornado_bluegraphic_75_20);
                        arrTeclados[40] = new Teclado(Teclado.TipoTeclado.dibal_tornado_135_20);
                        arrTeclados[41] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_150_20);
                        arrTeclados[42] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_208_20);

                        // Star gets one extra size, 105_4, before its usual seven entries, so the
                        // star group spans indices 43 to 50.
                        arrTeclados[43] = new Teclado(Teclado.TipoTeclado.dibal_star_105_4);
                        arrTeclados[44] = new Teclado(Teclado.TipoTeclado.dibal_star_105_20);
                        arrTeclados[45] = new Teclado(Teclado.TipoTeclado.dibal_star_140_20);
                        arrTeclados[46] = new Teclado(Teclado.TipoTeclado.dibal_star_alphanumeric_75_20);
                        arrTeclados[47] = new Teclado(Teclado.TipoTeclado.dibal_star_bluegraphic_75_20);
                        arrTeclados[48] = new Teclado(Teclado.TipoTeclado.dibal_star_135_20);
                        arrTeclados[49] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_150_20);
                        arrTeclados[50] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_208_20);

                        // This type appears in no other branch. It sits between the star group and
                        // the 500 self-service entries.
                        arrTeclados[51] = new Teclado(Teclado.TipoTeclado.dibal_mistral_pos_105_4);

                        // The three 500 self-service types close the list, at indices 52 to 54.
                        arrTeclados[52] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_100);
                        arrTeclados[53] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_150);
                        arrTeclados[54] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_208);
                    }
                    else
                    {
                        // The default list, used when no edition flag, RightToLeft or PC_Chino is
                        // set, holds 43 entries. The groups are 7 l (0 to 6), 2 l5 (7, 8), 5 wind
                        // (9 to 13), 12 mistral (14 to 25), 7 tornado (26 to 32), 7 star (33 to
                        // 39) and 3 500 self-service (40 to 42).
                        arrTeclados = new Teclado[43];
                        arrTeclados[0] = new Teclado(Teclado.TipoTeclado.dibal_l_850_70);
                        arrTeclados[1] = new Teclado(Teclado.TipoTeclado.dibal_l_860);
                        arrTeclados[2] = new Teclado(Teclado.TipoTeclado.dibal_l_864);
                        arrTeclados[3] = new Teclado(Teclado.TipoTeclado.dibal_l_865);
                        arrTeclados[4] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_100);
                        arrTeclados[5] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150);
                        arrTeclados[6] = new Teclado(Teclado.TipoTeclado.dibal_l_selfservice_150_15);

                        arrTeclados[7] = new Teclado(Teclado.TipoTeclado.dibal_l5_864);
                        arrTeclados[8] = new Teclado(Teclado.TipoTeclado.dibal_l5_75_10);

                        arrTeclados[9] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_5);
                        arrTeclados[10] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_5);
                        arrTeclados[11] = new Teclado(Teclado.TipoTeclado.dibal_wind_alphanumeric_76_10);
                        arrTeclados[12] = new Teclado(Teclado.TipoTeclado.dibal_wind_76_10);
                        arrTeclados[13] = new Teclado(Teclado.TipoTeclado.dibal_wind_bluegraphic_76_10);

                        arrTeclados[14] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5);
                        arrTeclados[15] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10);
                        arrTeclados[16] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_5);
                        arrTeclados[17] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_5);
                        arrTeclados[18] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_76_10);
                        arrTeclados[19] = new Teclado(Teclado.TipoTeclado.dibal_mistral_76_10);
                        arrTeclados[20] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_76_10);

                        // The 75-wide mistral variants and the two torre entries finish the
                        // mistral group, at indices 21 to 25. They match the same positions in the
                        // RightToLeft list.
                        arrTeclados[21] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_5);
                        arrTeclados[22] = new Teclado(Teclado.TipoTeclado.dibal_mistral_alphanumeric_75_10);
                        arrTeclados[23] = new Teclado(Teclado.TipoTeclado.dibal_mistral_bluegraphic_75_10);
                        arrTeclados[24] = new Teclado(Teclado.TipoTeclado.dibal_mistral_75_5_torre);
                        arrTeclados[25] = new Teclado(Teclado.TipoTeclado.dibal_mistral_105_10_torre);

                        // Tornado is present here and in the PC_Chino and EsPrinotec lists, but not
                        // in the RightToLeft list. This is why star starts at 33 here but at 26
                        // there.
                        arrTeclados[26] = new Teclado(Teclado.TipoTeclado.dibal_tornado_105_20);
                        arrTeclados[27] = new Teclado(Teclado.TipoTeclado.dibal_tornado_140_20);
                        arrTeclados[28] = new Teclado(Teclado.TipoTeclado.dibal_tornado_alphanumeric_75_20);
                        arrTeclados[29] = new Teclado(Teclado.TipoTeclado.dibal_tornado_bluegraphic_75_20);
                        arrTeclados[30] = new Teclado(Teclado.TipoTeclado.dibal_tornado_135_20);
                        arrTeclados[31] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_150_20);
                        arrTeclados[32] = new Teclado(Teclado.TipoTeclado.dibal_tornado_selfservice_208_20);

                        arrTeclados[33] = new Teclado(Teclado.TipoTeclado.dibal_star_105_20);
                        arrTeclados[34] = new Teclado(Teclado.TipoTeclado.dibal_star_140_20);
                        arrTeclados[35] = new Teclado(Teclado.TipoTeclado.dibal_star_alphanumeric_75_20);
                        arrTeclados[36] = new Teclado(Teclado.TipoTeclado.dibal_star_bluegraphic_75_20);
                        arrTeclados[37] = new Teclado(Teclado.TipoTeclado.dibal_star_135_20);
                        arrTeclados[38] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_150_20);
                        arrTeclados[39] = new Teclado(Teclado.TipoTeclado.dibal_star_selfservice_208_20);

                        // The last three slots close the list. Index 42 equals the array length
                        // minus one, and it must stay that way whenever entries are added above.
                        arrTeclados[40] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_100);
                        arrTeclados[41] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_150);
                        arrTeclados[42] = new Teclado(Teclado.TipoTeclado.dibal_500_selfservice_208);
                    }
                }
            }
        }
    }
}
