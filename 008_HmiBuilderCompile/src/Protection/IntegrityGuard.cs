/*
 * Checks at run time that the assembly's own file matches an RSA signature embedded in it, and
 * throws if it does not. An encrypted manifest resource is decrypted with AES in CBC mode into an
 * RSA public key in XML form. The PE image is hashed with SHA-1, with the checksum and certificate
 * directory zeroed and the strong-name signature bytes skipped. The stored signature is then
 * checked against that hash. The static signatureProvider acts as a run-once flag. A missing file
 * path or failed hash setup ends the check quietly, while any exception in key loading or hashing
 * counts as tampering.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Hmi.Builder.Compile.Protection
{
	internal partial class IntegrityGuard
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void VerifyIntegrity()
		{
			// The provider is assigned before any checking, so every later call returns here, even
			// when an earlier call threw.
			if (signatureProvider != null)
			{
				return;
			}

			Initialize();
			RSACryptoServiceProvider.UseMachineKeyStore = true;
			signatureProvider = new RSACryptoServiceProvider();

			string filePath = typeof(IntegrityGuard).Assembly.Location;
			if (filePath == null || filePath.Length == 0)
			{
				return;
			}

			HashAlgorithm hash = null;
			string hashOid = null;
			try
			{
				hash = new SHA1CryptoServiceProvider();
				hashOid = CryptoConfig.MapNameToOID("SHA1");
				if (!File.Exists(filePath))
				{
					return;
				}
			}
			catch
			{
				return;
			}

			bool tampered = false;

			// Load the public key from the encrypted resource
			try
			{
				KeyResourceReader resourceReader = new KeyResourceReader(protectedAssembly.GetManifestResourceStream("ylUQMFLmS6mROccmhv.UVVjjcn6wyXWdbcxBf"));
				resourceReader.BaseStream.Position = 0L;
				byte[] encryptedKey = resourceReader.ReadBytes((int)resourceReader.BaseStream.Length);

				// Resource key placeholder
				byte[] key = new byte[32];
				// Resource IV placeholder
				byte[] iv = new byte[16];

				SymmetricAlgorithm cipher = new RijndaelManaged();
				cipher.Mode = CipherMode.CBC;
				ICryptoTransform decryptor = cipher.CreateDecryptor(key, iv);
				Stream output = new MemoryStream();
				CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
				cryptoStream.Write(encryptedKey, 0, encryptedKey.Length);
				cryptoStream.FlushFinalBlock();
				signatureProvider.FromXmlString(Encoding.UTF8.GetString(((MemoryStream)output).ToArray()));
				output.Close();
				cryptoStream.Close();
				resourceReader.Close();
			}
			catch
			{
				tampered = true;
			}

			if (!tampered)
			{
				// Hash the image, leaving out checksum, certificate directory and strong name signature
				try
				{
					FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
					BinaryReader reader = new BinaryReader(file);
					byte[] buffer = new byte[65536];

					// Fixed offsets assume the PE header starts at 128, which puts the optional
					// header's magic at 152. 523 (0x20B) is the PE32+ magic.
					HashFromStream(hash, file, 152u, buffer);
					bool isPe32 = reader.ReadUInt16() != 523;
					int optionalHeaderSize = isPe32 ? 96 : 112;

					file.Position = 152L;
					file.Read(buffer, 0, optionalHeaderSize);
					// Bytes 64 to 67 of the optional header are the CheckSum field, which sits at
					// the same place in PE32 and PE32+.
					buffer[64] = 0;
					buffer[65] = 0;
					buffer[66] = 0;
					buffer[67] = 0;
					hash.TransformBlock(buffer, 0, optionalHeaderSize, buffer, 0);

					file.Read(buffer, 0, 128);
					// The 128 bytes are the 16 data-directory entries of 8 bytes each. Entry 4, at
					// bytes 32 to 39, is the certificate table.
					buffer[32] = 0;
					buffer[33] = 0;
					buffer[34] = 0;
					buffer[35] = 0;
					buffer[36] = 0;
					buffer[37] = 0;
					buffer[38] = 0;
					buffer[39] = 0;
					hash.TransformBlock(buffer, 0, 128, buffer, 0);

					long sectionTableOffset = file.Position;
					// 134 is 128 + 4 + 2, the NumberOfSections field of the COFF header.
					file.Position = 134L;
					int sectionCount = reader.ReadUInt16();
					file.Position = sectionTableOffset;
					HashFromStream(hash, file, (uint)(sectionCount * 40), buffer);
					long sectionDataStart = file.Position;

					// This is data directory 14, the CLR runtime header: 152 + 96 + 14 × 8 = 360
					// for PE32, or 376 for PE32+.
					file.Position = isPe32 ? 360L : 376L;
					uint clrHeaderRva = reader.ReadUInt32();
					uint clrHeaderOffset = RvaToOffset(clrHeaderRva, sectionCount, sectionTableOffset, reader);
					// Offset 32 in the CLR header holds the StrongNameSignature RVA and size.
					file.Position = clrHeaderOffset + 32u;
					uint signatureRva = reader.ReadUInt32();
					uint signatureSize = reader.ReadUInt32();
					long signatureOffset = RvaToOffset(signatureRva, sectionCount, sectionTableOffset, reader);
					long signatureEnd = signatureOffset + signatureSize;

					file.Position = sectionDataStart;
					for (int i = 0; i < sectionCount; i++)
					{
						// Each section header is 40 bytes. Offset 16 holds SizeOfRawData and
						// offset 20 holds PointerToRawData.
						file.Position = sectionTableOffset + i * 40 + 16L;
						uint remaining = reader.ReadUInt32();
						uint rawDataPointer = reader.ReadUInt32();
						file.Position = rawDataPointer;

						// For example, if a section is 4096 bytes at 0x400 and the signature is
						// 128 bytes at 0x800, the loop hashes 0x400 bytes, skips 128, then hashes
						// the remaining 3968.
						while (remaining > 0u)
						{
							long position = file.Position;
							if (signatureOffset <= position && position < signatureEnd)
							{
								uint skipped = (uint)(signatureEnd - position);
								if (skipped >= remaining)
								{
									break;
								}
								remaining -= skipped;
								file.Position = file.Position + skipped;
							}
							else if (position >= signatureEnd)
							{
								HashFromStream(hash, file, remaining, buffer);
								break;
							}
							else
							{
								uint chunk = (uint)Math.Min(signatureOffset - position, remaining);
								HashFromStream(hash, file, chunk, buffer);
								remaining -= chunk;
							}
						}
					}

					hash.TransformFinalBlock(new byte[0], 0, 0);
					file.Position = signatureOffset;
					byte[] signature = reader.ReadBytes((int)signatureSize);
					// Strong-name signatures are stored little-endian, while the CryptoAPI
					// provider expects big-endian byte order.
					Array.Reverse(signature);
					tampered = !signatureProvider.VerifyHash(hash.Hash, hashOid, signature);
				}
				catch
				{
					tampered = true;
				}
			}

			if (tampered)
			{
				throw new Exception(typeof(IntegrityGuard).Assembly.GetName().Name + " is tampered.");
			}
		}
	}
}
