/*
 * Answers whether a job has an extra, lists a job's extras in two shapes, and adds an extra. Save
 * checks the dto and validates only its job and extra as a key. It then builds the record from
 * repository defaults with the job, extra and description, and adds it.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Reads a job's extras from MASTER.JCM and adds new ones after the extra validator's save checks.
    /// </summary>
    public class JCExtraService : IJCExtraService
    {
        private readonly IJCMExtraRepository _extraRepository;
        private readonly IJCMExtraListForPJFRepository _extraListForPJFRepository;
        private readonly IJCMExtraForExistenceCheckRepository _extraForExistenceCheckRepository;
        private readonly IJCExtraServiceValidator _validator;

        public JCExtraService(IJCMExtraRepository extraRepository, IJCMExtraListForPJFRepository extraListForPJFRepository,
            IJCMExtraForExistenceCheckRepository extraForExistenceCheckRepository, IJCExtraServiceValidator validator)
        {
            _extraRepository = extraRepository ?? throw new ArgumentNullException("extraRepository");
            _extraListForPJFRepository = extraListForPJFRepository ?? throw new ArgumentNullException("extraListForPJFRepository");
            _extraForExistenceCheckRepository = extraForExistenceCheckRepository ?? throw new ArgumentNullException("extraForExistenceCheckRepository");
            _validator = validator ?? throw new ArgumentNullException("validator");
        }

        public bool Exists(string job, string extra)
        {
            // Unlike the cost code service, extra is passed through as given, so a null extra is
            // not turned into empty here.
            return _extraForExistenceCheckRepository.Exists(job, extra);
        }

        public IEnumerable<JCMExtra> GetListByJob(string job)
        {
            return _extraRepository.GetListByJob(job);
        }

        public IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string job)
        {
            return _extraListForPJFRepository.GetListByJob(job);
        }

        public void Save(JCMExtraDTO dto)
        {
            if (dto == null) throw new ArgumentNullException("dto");

            // The description is not part of the validated key.
            _validator.ValidateSave(new JCMExtraKey { Job = dto.Job, Extra = dto.Extra });

            var extra = new JCMExtra();
            // Initialize runs before the assignments so its defaults cannot overwrite them.
            _extraRepository.Initialize(extra);
            extra.Job = dto.Job;
            extra.Extra = dto.Extra;
            extra.Description = dto.Description;
            _extraRepository.Add(extra);
        }
    }
}
