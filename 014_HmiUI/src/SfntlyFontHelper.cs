/*
 * Writes a new font file that keeps only the glyphs needed to draw a given string, using the
 * sfntly library through its Java-style java.io and java.util types. ClipFont wraps both paths in
 * File objects and calls SubsetFontFile. That method reads the source into memory, subsets the
 * first font in it, can strip hinting, and writes TrueType, WOFF or EOT. The four option flags are
 * private, start false and are never assigned in the code shown, so here it subsets and writes a
 * plain serialized font.
 */
using System;
using System.Collections.Generic;

using com.google.typography.font.sfntly;
using com.google.typography.font.sfntly.data;
using com.google.typography.font.sfntly.table.core;
using com.google.typography.font.tools.subsetter;
using com.google.typography.font.tools.sfnttool;
using com.google.typography.font.tools.conversion.eot;
using com.google.typography.font.tools.conversion.woff;

using java.io;
using java.util;
using Integer = java.lang.Integer;

namespace Hmi.UI
{
    internal class SfntlyFontHelper
    {
        /// <summary>
        /// strip adds a hint-stripping pass. woff and eot pick the output format, and mtx is passed
        /// to EOTWriter.
        /// </summary>
        private bool strip = false;
        private bool woff = false;
        private bool eot = false;
        private bool mtx = false;

        public void ClipFont(string subsetString, string fontPathOri, string fontPathNew)
        {
            try
            {
                File fileOri = new File(fontPathOri);
                File fileNew = new File(fontPathNew);

                SubsetFontFile(subsetString, fileOri, fileNew);            
            }
            catch (Exception ex)
            {
                // The exception is rethrown as a plain Exception carrying only the message, so its
                // original type and stack trace are lost to callers.
                throw new Exception(ex.Message);
            }
        }

        private void SubsetFontFile(string subsetString, File sourceFile, File targetFile)
        {
            FontFactory fontFactory = FontFactory.getInstance();
            FileInputStream inputStream = null;
            FileOutputStream outputStream = null;
            try
            {
                inputStream = new FileInputStream(sourceFile);

                // The whole file is read with one read call into an array sized by the file's
                // length.
                byte[] fontBytes = new byte[(int)sourceFile.length()];
                inputStream.read(fontBytes);
                Font[] fonts = null;
                fonts = fontFactory.loadFonts(fontBytes);
                // Only the first font is used when the file holds a collection.
                Font sourceFont = fonts[0];
                ArrayList cmapIds = new ArrayList();
                // Only the Windows BMP cmap is kept in the subset.
                cmapIds.add(CMapTable.CMapId.WINDOWS_BMP);
                Object localObject = null;
                Font resultFont = sourceFont;
                // A null subsetString skips subsetting, and the source font passes on unchanged.
                if (subsetString != null)
                {
                    localObject = new RenumberingSubsetter(resultFont, fontFactory);
                    ((Subsetter)localObject).setCMaps(cmapIds, 1);
                    // GlyphCoverage maps the characters of subsetString to the glyph ids the
                    // renumbering subsetter keeps.
                    List glyphs = GlyphCoverage.getGlyphCoverage(sourceFont, subsetString);
                    ((Subsetter)localObject).setGlyphs(glyphs);
                    // These tables are dropped from the subset rather than rebuilt for the new
                    // glyph numbering.
                    HashSet removeTables = new HashSet();
                    removeTables.add(Integer.valueOf(Tag.GDEF));
                    removeTables.add(Integer.valueOf(Tag.GPOS));
                    removeTables.add(Integer.valueOf(Tag.GSUB));
                    removeTables.add(Integer.valueOf(Tag.kern));
                    removeTables.add(Integer.valueOf(Tag.hdmx));
                    removeTables.add(Integer.valueOf(Tag.vmtx));
                    removeTables.add(Integer.valueOf(Tag.VDMX));
                    removeTables.add(Integer.valueOf(Tag.LTSH));
                    removeTables.add(Integer.valueOf(Tag.DSIG));
                    removeTables.add(Integer.valueOf(Tag.EBDT));
                    removeTables.add(Integer.valueOf(Tag.EBLC));
                    // The last two entries are tags built directly from their raw bytes.
                    removeTables.add(Integer.valueOf(Tag.intValue(new byte[] { 109, 111, 114, 116 })));
                    removeTables.add(Integer.valueOf(Tag.intValue(new byte[] { 109, 111, 114, 120 })));
                    ((Subsetter)localObject).setRemoveTables(removeTables);
                    resultFont = ((Subsetter)localObject).subset().build();
                }
                if (strip)
                {
                    // The hint stripper removes the instruction tables (fpgm, prep, cvt) along
                    // with several device-metric tables.
                    localObject = new HintStripper(resultFont, fontFactory);
                    HashSet removeTables = new HashSet();
                    ((Set)removeTables).add(Integer.valueOf(Tag.fpgm));
                    ((Set)removeTables).add(Integer.valueOf(Tag.prep));
                    ((Set)removeTables).add(Integer.valueOf(Tag.cvt));
                    ((Set)removeTables).add(Integer.valueOf(Tag.hdmx));
                    ((Set)removeTables).add(Integer.valueOf(Tag.VDMX));
                    ((Set)removeTables).add(Integer.valueOf(Tag.LTSH));
                    ((Set)removeTables).add(Integer.valueOf(Tag.DSIG));
                    ((Subsetter)localObject).setRemoveTables(removeTables);
                    resultFont = ((Subsetter)localObject).subset().build();
                }
                // The same stream is held in outputStream so the finally block can close it.
                localObject = outputStream = new FileOutputStream(targetFile);
                if (woff)
                {
                    // WOFF is checked first, so it wins if both woff and eot are set.
                    WritableFontData fontData = new WoffWriter().convert(resultFont);
                    fontData.copyTo((OutputStream)localObject);
                }
                else if (eot)
                {
                    WritableFontData fontData = new EOTWriter(mtx).convert(resultFont);
                    fontData.copyTo((OutputStream)localObject);
                }
                else
                {
                    // By default the font is written as a plain sfnt file.
                    fontFactory.serializeFont(resultFont, (OutputStream)localObject);
                }
                fontBytes = null;

                cmapIds = null;

                localObject = null;

            }

            catch (Exception ex)
            {
                // As in ClipFont, only the message of the failure is passed on.
                throw new Exception(ex.Message);
            }

            finally

            {

                fontFactory = null;

                // Both streams are closed whether or not writing succeeded. A stream that was
                // never opened stays null and is skipped.
                if (inputStream != null)
                {
                    inputStream.close();
                }
                if (outputStream != null)
                {
                    outputStream.close();
                }
            }
        }
    }
}
