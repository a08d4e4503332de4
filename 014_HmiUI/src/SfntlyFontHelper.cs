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
    /// <summary>
    /// Shrinks a font file to the glyphs a given string needs. It uses sfntly through IKVM, so Java
    /// types are used throughout.
    /// </summary>
    internal class SfntlyFontHelper
    {
        private bool strip = false;
        private bool woff = false;
        private bool eot = false;
        private bool mtx = false;

        /// <summary>
        /// Any failure reaches the caller as a System.Exception that carries only the original
        /// message.
        /// </summary>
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
                throw new Exception(ex.Message);
            }
        }

        private void SubsetFontFile(string subsetString, File paramFile1, File paramFile2)
        {
            FontFactory localFontFactory = FontFactory.getInstance();
            FileInputStream localFileInputStream = null;
            FileOutputStream localFileOutputStream = null;
            try
            {
                localFileInputStream = new FileInputStream(paramFile1);

                // The whole source file is read into memory, and its length is cast to int.
                byte[] arrayOfByte = new byte[(int)paramFile1.length()];
                localFileInputStream.read(arrayOfByte);
                Font[] arrayOfFont = null;
                arrayOfFont = localFontFactory.loadFonts(arrayOfByte);
                // Only the first font is used. Any further fonts in a collection file are ignored.
                Font localFont1 = arrayOfFont[0];
                ArrayList localArrayList = new ArrayList();
                // The result keeps only the Windows BMP cmap, so characters outside the Basic
                // Multilingual Plane have no mapping in it.
                localArrayList.add(CMapTable.CMapId.WINDOWS_BMP);
                Object localObject = null;
                Font localFont2 = localFont1;
                // A null subsetString skips subsetting, and the font is written out with only the
                // optional steps below applied.
                if (subsetString != null)
                {
                    // This subsetter renumbers glyph ids. The tables added to the set below are
                    // dropped from the result rather than carried over.
                    localObject = new RenumberingSubsetter(localFont2, localFontFactory);
                    ((Subsetter)localObject).setCMaps(localArrayList, 1);
                    // Collects the glyphs the source font needs to draw each character of
                    // subsetString.
                    List localObject1 = GlyphCoverage.getGlyphCoverage(localFont1, subsetString);
                    ((Subsetter)localObject).setGlyphs(localObject1);
                    HashSet localHashSet = new HashSet();
                    localHashSet.add(Integer.valueOf(Tag.GDEF));
                    localHashSet.add(Integer.valueOf(Tag.GPOS));
                    localHashSet.add(Integer.valueOf(Tag.GSUB));
                    localHashSet.add(Integer.valueOf(Tag.kern));
                    localHashSet.add(Integer.valueOf(Tag.hdmx));
                    localHashSet.add(Integer.valueOf(Tag.vmtx));
                    localHashSet.add(Integer.valueOf(Tag.VDMX));
                    localHashSet.add(Integer.valueOf(Tag.LTSH));
                    localHashSet.add(Integer.valueOf(Tag.DSIG));
                    localHashSet.add(Integer.valueOf(Tag.EBDT));
                    localHashSet.add(Integer.valueOf(Tag.EBLC));
                    localHashSet.add(Integer.valueOf(Tag.intValue(new byte[] { 109, 111, 114, 116 })));
                    localHashSet.add(Integer.valueOf(Tag.intValue(new byte[] { 109, 111, 114, 120 })));
                    ((Subsetter)localObject).setRemoveTables(localHashSet);
                    localFont2 = ((Subsetter)localObject).subset().build();
                }
                if (strip)
                {
                    // Works on the output of the subset step when both steps run, so hints are
                    // stripped from the already reduced font.
                    localObject = new HintStripper(localFont2, localFontFactory);
                    HashSet localObject1 = new HashSet();
                    ((Set)localObject1).add(Integer.valueOf(Tag.fpgm));
                    ((Set)localObject1).add(Integer.valueOf(Tag.prep));
                    ((Set)localObject1).add(Integer.valueOf(Tag.cvt));
                    ((Set)localObject1).add(Integer.valueOf(Tag.hdmx));
                    ((Set)localObject1).add(Integer.valueOf(Tag.VDMX));
                    ((Set)localObject1).add(Integer.valueOf(Tag.LTSH));
                    ((Set)localObject1).add(Integer.valueOf(Tag.DSIG));
                    ((Subsetter)localObject).setRemoveTables(localObject1);
                    localFont2 = ((Subsetter)localObject).subset().build();
                }
                localObject = localFileOutputStream = new FileOutputStream(paramFile2);
                // woff is tested before eot, so if both are true the file is written as WOFF. If
                // neither is true, it is written as a plain sfnt font.
                if (woff)
                {
                    WritableFontData localObject1 = new WoffWriter().convert(localFont2);
                    localObject1.copyTo((OutputStream)localObject);
                }
                else if (eot)
                {
                    WritableFontData localObject1 = new EOTWriter(mtx).convert(localFont2);
                    localObject1.copyTo((OutputStream)localObject);
                }
                else
                {
                    localFontFactory.serializeFont(localFont2, (OutputStream)localObject);
                }
                arrayOfByte = null;

                localArrayList = null;

                localObject = null;

            }

            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            finally

            {

                localFontFactory = null;

                // The input stream is closed on both success and failure.
                if (localFileInputStream != null)
                {
                    localFileInputStream.close();
                }
                if (localFileOutputStream != null)
                {
                    localFileOutputStream.close();
                }
            }
        }
    }
}
