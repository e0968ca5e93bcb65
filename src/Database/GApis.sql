-- GApis: tabelas, procedures e métodos HTTP (MariaDB).
-- Carrega num banco vazio: mariadb gapis < GApis.sql
-- Dentro de uma procedure um parâmetro esconde a coluna de mesmo nome: toda coluna leva o alias da tabela.
-- Filtro NULL, '' ou, para um id, 0 não filtra.

CREATE TABLE usuario (
    idUsuario INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    login VARCHAR(100) NOT NULL,
    nome VARCHAR(100),
    senhaHash TEXT
);

CREATE TABLE metodo (
    idMetodo SMALLINT NOT NULL PRIMARY KEY,
    metodo VARCHAR(50) NOT NULL
);

INSERT INTO metodo (idMetodo, metodo) VALUES (1, 'GET'), (2, 'POST'), (3, 'PUT'), (4, 'PATCH'), (5, 'DELETE');

CREATE TABLE api (
    idApi INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    nome VARCHAR(100),
    idMetodo SMALLINT,
    endPoint TEXT,
    corpo LONGTEXT,
    isConstroiCorpo BOOLEAN NOT NULL DEFAULT FALSE,
    ordem SMALLINT NOT NULL DEFAULT 0,
    isAtivo BOOLEAN NOT NULL DEFAULT TRUE,
    FOREIGN KEY (idMetodo) REFERENCES metodo (idMetodo)
);

CREATE TABLE apiHeader (
    idApiHeader INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    idApi INT NOT NULL,
    headerName VARCHAR(250),
    headerValue TEXT,
    FOREIGN KEY (idApi) REFERENCES api (idApi)
);

CREATE TABLE apiParameter (
    idApiParameter INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    idApi INT NOT NULL,
    contentType VARCHAR(250),
    parameterName VARCHAR(250),
    parameterValue TEXT,
    FOREIGN KEY (idApi) REFERENCES api (idApi)
);

CREATE TABLE apiDemandaComunica (
    idApiDemandaComunica BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    idApi INT NOT NULL,
    dataDemanda DATETIME NOT NULL,
    endPoint TEXT,
    corpo LONGTEXT,
    chaveExterna TEXT,
    observacao TEXT,
    isDemandaAtendida BOOLEAN NOT NULL DEFAULT FALSE,
    dataDemandaAtendida DATETIME,
    codigoRetorno VARCHAR(100),
    corpoRetorno LONGTEXT,
    corpoRetornoXml LONGTEXT,
    isProcessadoExterno BOOLEAN NOT NULL DEFAULT FALSE,
    dataProcessadoExterno DATETIME,
    FOREIGN KEY (idApi) REFERENCES api (idApi)
);

DELIMITER $$

/* USUÁRIOS */

CREATE PROCEDURE usuarioQtde()
BEGIN
    SELECT COUNT(*) AS usuarioQtde FROM usuario u;
END$$

CREATE PROCEDURE UsuarioSave(idUsuario INT, login VARCHAR(100), nome VARCHAR(100), senhaHash TEXT)
BEGIN
    DECLARE vId INT DEFAULT idUsuario;
    IF COALESCE(idUsuario, 0) = 0 THEN
        INSERT INTO usuario (login, nome, senhaHash) VALUES (login, nome, senhaHash);
        SET vId = LAST_INSERT_ID();
    ELSE
        UPDATE usuario u SET u.login = login, u.nome = nome, u.senhaHash = COALESCE(NULLIF(senhaHash, ''), u.senhaHash)
         WHERE u.idUsuario = idUsuario;
    END IF;
    SELECT vId AS idUsuario;
END$$

CREATE PROCEDURE UsuarioSelectAll(idUsuario INT, login VARCHAR(100), nome VARCHAR(100), senhaHash TEXT)
BEGIN
    SELECT u.idUsuario, u.login, u.nome, u.senhaHash
      FROM usuario u
     WHERE (COALESCE(idUsuario, 0) = 0 OR u.idUsuario = idUsuario)
       AND (COALESCE(login, '') = '' OR u.login = login)
       AND (COALESCE(nome, '') = '' OR u.nome = nome)
       AND (COALESCE(senhaHash, '') = '' OR u.senhaHash = senhaHash)
     ORDER BY u.idUsuario;
END$$

-- "|<" primeiro, ">|" último; "<" anterior, senão o próprio, senão o próximo; ">" o inverso.
CREATE PROCEDURE UsuarioSelectStep(sinal VARCHAR(5), idUsuario INT)
BEGIN
    DECLARE vId INT;
    DECLARE vAnterior INT DEFAULT (SELECT MAX(u.idUsuario) FROM usuario u WHERE u.idUsuario < idUsuario);
    DECLARE vProprio INT DEFAULT (SELECT u.idUsuario FROM usuario u WHERE u.idUsuario = idUsuario);
    DECLARE vProximo INT DEFAULT (SELECT MIN(u.idUsuario) FROM usuario u WHERE u.idUsuario > idUsuario);
    CASE sinal
        WHEN '|<' THEN SET vId = (SELECT MIN(u.idUsuario) FROM usuario u);
        WHEN '>|' THEN SET vId = (SELECT MAX(u.idUsuario) FROM usuario u);
        WHEN '<' THEN SET vId = COALESCE(vAnterior, vProprio, vProximo);
        WHEN '>' THEN SET vId = COALESCE(vProximo, vProprio, vAnterior);
        ELSE SET vId = NULL;
    END CASE;
    SELECT u.idUsuario, u.login, u.nome FROM usuario u WHERE u.idUsuario = vId;
END$$

CREATE PROCEDURE UsuarioDelete(idUsuario INT)
BEGIN
    DELETE u FROM usuario u WHERE u.idUsuario = idUsuario;
    IF ROW_COUNT() > 0 THEN
        SELECT idUsuario AS idUsuario;
    END IF;
END$$

/* MÉTODOS */

CREATE PROCEDURE metodoSelectAll(idMetodo SMALLINT, metodo VARCHAR(50))
BEGIN
    SELECT m.idMetodo, m.metodo
      FROM metodo m
     WHERE (COALESCE(idMetodo, 0) = 0 OR m.idMetodo = idMetodo)
       AND (COALESCE(metodo, '') = '' OR m.metodo = metodo)
     ORDER BY m.idMetodo;
END$$

/* APIS */

CREATE PROCEDURE apiQtde()
BEGIN
    SELECT COUNT(*) AS apiQtde FROM api a;
END$$

CREATE PROCEDURE apiSelectAll(idApi INT, nome VARCHAR(100), idMetodo SMALLINT, endPoint TEXT, corpo LONGTEXT,
                              isConstroiCorpo BOOLEAN, ordem SMALLINT, isAtivo BOOLEAN)
BEGIN
    SELECT a.idApi, a.nome, a.idMetodo, COALESCE(m.metodo, '') AS metodo, a.endPoint, a.corpo,
           a.isConstroiCorpo, a.ordem, a.isAtivo
      FROM api a
      LEFT JOIN metodo m ON m.idMetodo = a.idMetodo
     WHERE (COALESCE(idApi, 0) = 0 OR a.idApi = idApi)
       AND (COALESCE(nome, '') = '' OR a.nome = nome)
       AND (COALESCE(idMetodo, 0) = 0 OR a.idMetodo = idMetodo)
       AND (COALESCE(endPoint, '') = '' OR a.endPoint = endPoint)
       AND (COALESCE(corpo, '') = '' OR a.corpo = corpo)
       AND (isConstroiCorpo IS NULL OR a.isConstroiCorpo = isConstroiCorpo)
       AND (ordem IS NULL OR a.ordem = ordem)
       AND (isAtivo IS NULL OR a.isAtivo = isAtivo)
     ORDER BY a.idApi;
END$$

-- Navega pelas apis como UsuarioSelectStep; o chamador manda o id da api em idUsuario.
CREATE PROCEDURE apiSelectStep(sinal VARCHAR(5), idUsuario INT)
BEGIN
    DECLARE vId INT;
    DECLARE vAnterior INT DEFAULT (SELECT MAX(a.idApi) FROM api a WHERE a.idApi < idUsuario);
    DECLARE vProprio INT DEFAULT (SELECT a.idApi FROM api a WHERE a.idApi = idUsuario);
    DECLARE vProximo INT DEFAULT (SELECT MIN(a.idApi) FROM api a WHERE a.idApi > idUsuario);
    CASE sinal
        WHEN '|<' THEN SET vId = (SELECT MIN(a.idApi) FROM api a);
        WHEN '>|' THEN SET vId = (SELECT MAX(a.idApi) FROM api a);
        WHEN '<' THEN SET vId = COALESCE(vAnterior, vProprio, vProximo);
        WHEN '>' THEN SET vId = COALESCE(vProximo, vProprio, vAnterior);
        ELSE SET vId = NULL;
    END CASE;
    SELECT a.idApi, a.nome, a.idMetodo, COALESCE(m.metodo, '') AS metodo, a.endPoint, a.corpo,
           a.isConstroiCorpo, a.ordem, a.isAtivo
      FROM api a
      LEFT JOIN metodo m ON m.idMetodo = a.idMetodo
     WHERE a.idApi = vId;
END$$

CREATE PROCEDURE apiSave(idApi INT, nome VARCHAR(100), idMetodo SMALLINT, endPoint TEXT, corpo LONGTEXT,
                         isConstroiCorpo BOOLEAN, ordem SMALLINT, isAtivo BOOLEAN)
BEGIN
    DECLARE vId INT DEFAULT idApi;
    IF COALESCE(idApi, 0) = 0 THEN
        INSERT INTO api (nome, idMetodo, endPoint, corpo, isConstroiCorpo, ordem, isAtivo)
        VALUES (nome, idMetodo, endPoint, corpo, isConstroiCorpo, ordem, isAtivo);
        SET vId = LAST_INSERT_ID();
    ELSE
        UPDATE api a
           SET a.nome = nome, a.idMetodo = idMetodo, a.endPoint = endPoint, a.corpo = corpo,
               a.isConstroiCorpo = isConstroiCorpo, a.ordem = ordem, a.isAtivo = isAtivo
         WHERE a.idApi = idApi;
    END IF;
    SELECT vId AS idApi;
END$$

/* HEADERS */

CREATE PROCEDURE apiHeaderQtde(idApi INT)
BEGIN
    SELECT COUNT(*) AS apiHeaderQtde FROM apiHeader h WHERE h.idApi = idApi;
END$$

CREATE PROCEDURE apiHeaderSelectAll(idApiHeader INT, idApi INT, headerName VARCHAR(250))
BEGIN
    SELECT x.idApiHeader, x.idApi, x.headerName, x.headerValue, x.Linha
      FROM (SELECT h.idApiHeader, h.idApi, h.headerName, h.headerValue,
                   ROW_NUMBER() OVER (PARTITION BY h.idApi ORDER BY h.idApiHeader) AS Linha
              FROM apiHeader h) x
     WHERE (COALESCE(idApiHeader, 0) = 0 OR x.idApiHeader = idApiHeader)
       AND (COALESCE(idApi, 0) = 0 OR x.idApi = idApi)
       AND (COALESCE(headerName, '') = '' OR x.headerName = headerName)
     ORDER BY x.idApiHeader;
END$$

CREATE PROCEDURE apiHeaderSelectStep(sinal VARCHAR(5), idApi INT, idApiHeader INT)
BEGIN
    DECLARE vId INT;
    DECLARE vAnterior INT DEFAULT (SELECT MAX(h.idApiHeader) FROM apiHeader h WHERE h.idApi = idApi AND h.idApiHeader < idApiHeader);
    DECLARE vProprio INT DEFAULT (SELECT h.idApiHeader FROM apiHeader h WHERE h.idApi = idApi AND h.idApiHeader = idApiHeader);
    DECLARE vProximo INT DEFAULT (SELECT MIN(h.idApiHeader) FROM apiHeader h WHERE h.idApi = idApi AND h.idApiHeader > idApiHeader);
    CASE sinal
        WHEN '|<' THEN SET vId = (SELECT MIN(h.idApiHeader) FROM apiHeader h WHERE h.idApi = idApi);
        WHEN '>|' THEN SET vId = (SELECT MAX(h.idApiHeader) FROM apiHeader h WHERE h.idApi = idApi);
        WHEN '<' THEN SET vId = COALESCE(vAnterior, vProprio, vProximo);
        WHEN '>' THEN SET vId = COALESCE(vProximo, vProprio, vAnterior);
        ELSE SET vId = NULL;
    END CASE;
    SELECT h.idApiHeader, h.idApi, h.headerName, h.headerValue FROM apiHeader h WHERE h.idApiHeader = vId;
END$$

CREATE PROCEDURE apiHeaderSave(idApiHeader INT, idApi INT, headerName VARCHAR(250), headerValue TEXT)
BEGIN
    DECLARE vId INT DEFAULT idApiHeader;
    IF COALESCE(idApiHeader, 0) = 0 THEN
        INSERT INTO apiHeader (idApi, headerName, headerValue) VALUES (idApi, headerName, headerValue);
        SET vId = LAST_INSERT_ID();
    ELSE
        UPDATE apiHeader h SET h.idApi = idApi, h.headerName = headerName, h.headerValue = headerValue
         WHERE h.idApiHeader = idApiHeader;
    END IF;
    SELECT idApi AS idApi, vId AS idApiHeader;
END$$

CREATE PROCEDURE apiHeaderDelete(idApi INT, idApiHeader INT)
BEGIN
    DELETE h FROM apiHeader h WHERE h.idApi = idApi AND h.idApiHeader = idApiHeader;
END$$

/* PARÂMETROS */

CREATE PROCEDURE apiParameterQtde(idApi INT)
BEGIN
    SELECT COUNT(*) AS apiParameterQtde FROM apiParameter p WHERE p.idApi = idApi;
END$$

CREATE PROCEDURE apiParameterSelectAll(idApiParameter INT, idApi INT, ParameterName VARCHAR(250))
BEGIN
    SELECT p.idApiParameter, p.idApi, p.contentType, p.parameterName, p.parameterValue
      FROM apiParameter p
     WHERE (COALESCE(idApiParameter, 0) = 0 OR p.idApiParameter = idApiParameter)
       AND (COALESCE(idApi, 0) = 0 OR p.idApi = idApi)
       AND (COALESCE(ParameterName, '') = '' OR p.parameterName = ParameterName)
     ORDER BY p.idApiParameter;
END$$

CREATE PROCEDURE apiParameterSelectStep(sinal VARCHAR(5), idApi INT, idApiParameter INT)
BEGIN
    DECLARE vId INT;
    DECLARE vAnterior INT DEFAULT (SELECT MAX(p.idApiParameter) FROM apiParameter p WHERE p.idApi = idApi AND p.idApiParameter < idApiParameter);
    DECLARE vProprio INT DEFAULT (SELECT p.idApiParameter FROM apiParameter p WHERE p.idApi = idApi AND p.idApiParameter = idApiParameter);
    DECLARE vProximo INT DEFAULT (SELECT MIN(p.idApiParameter) FROM apiParameter p WHERE p.idApi = idApi AND p.idApiParameter > idApiParameter);
    CASE sinal
        WHEN '|<' THEN SET vId = (SELECT MIN(p.idApiParameter) FROM apiParameter p WHERE p.idApi = idApi);
        WHEN '>|' THEN SET vId = (SELECT MAX(p.idApiParameter) FROM apiParameter p WHERE p.idApi = idApi);
        WHEN '<' THEN SET vId = COALESCE(vAnterior, vProprio, vProximo);
        WHEN '>' THEN SET vId = COALESCE(vProximo, vProprio, vAnterior);
        ELSE SET vId = NULL;
    END CASE;
    SELECT p.idApiParameter, p.idApi, p.contentType, p.parameterName, p.parameterValue
      FROM apiParameter p WHERE p.idApiParameter = vId;
END$$

CREATE PROCEDURE apiParameterSave(idApiParameter INT, idApi INT, contentType VARCHAR(250), parameterName VARCHAR(250),
                                  parameterValue TEXT)
BEGIN
    DECLARE vId INT DEFAULT idApiParameter;
    IF COALESCE(idApiParameter, 0) = 0 THEN
        INSERT INTO apiParameter (idApi, contentType, parameterName, parameterValue)
        VALUES (idApi, contentType, parameterName, parameterValue);
        SET vId = LAST_INSERT_ID();
    ELSE
        UPDATE apiParameter p
           SET p.idApi = idApi, p.contentType = contentType, p.parameterName = parameterName, p.parameterValue = parameterValue
         WHERE p.idApiParameter = idApiParameter;
    END IF;
    SELECT idApi AS idApi, vId AS idApiParameter;
END$$

CREATE PROCEDURE apiParameterDelete(idApi INT, idApiParameter INT)
BEGIN
    DELETE p FROM apiParameter p WHERE p.idApi = idApi AND p.idApiParameter = idApiParameter;
END$$

/* DEMANDAS */

CREATE PROCEDURE ApiDemandaComunicaSelectAll(idApiDemandaComunica BIGINT, idApi INT, isDemandaAtendida BOOLEAN)
BEGIN
    SELECT d.idApiDemandaComunica, d.idApi, d.dataDemanda, a.nome AS nomeApi, a.idMetodo, m.metodo,
           COALESCE(d.endPoint, a.endPoint) AS endPoint, COALESCE(d.corpo, a.corpo) AS corpo,
           a.isConstroiCorpo, a.ordem, d.chaveExterna, d.observacao, d.isDemandaAtendida, d.dataDemandaAtendida,
           d.codigoRetorno, d.corpoRetorno, d.corpoRetornoXml, d.isProcessadoExterno, d.dataProcessadoExterno
      FROM apiDemandaComunica d
      JOIN api a ON a.idApi = d.idApi
      LEFT JOIN metodo m ON m.idMetodo = a.idMetodo
     WHERE (COALESCE(idApiDemandaComunica, 0) = 0 OR d.idApiDemandaComunica = idApiDemandaComunica)
       AND (COALESCE(idApi, 0) = 0 OR d.idApi = idApi)
       AND (isDemandaAtendida IS NULL OR d.isDemandaAtendida = isDemandaAtendida)
     ORDER BY a.ordem, d.idApiDemandaComunica;
END$$

-- Sem id: nova demanda pendente. Com id: cada valor enviado substitui o gravado.
CREATE PROCEDURE ApiDemandaComunicaSave(idApiDemandaComunica BIGINT, idApi INT, endPoint TEXT, corpo LONGTEXT,
                                        chaveExterna TEXT, observacao TEXT, isDemandaAtendida BOOLEAN,
                                        codigoRetorno VARCHAR(100), corpoRetorno LONGTEXT, corpoRetornoXml LONGTEXT,
                                        isProcessadoExterno BOOLEAN)
BEGIN
    DECLARE vId BIGINT DEFAULT idApiDemandaComunica;
    IF COALESCE(idApiDemandaComunica, 0) = 0 THEN
        INSERT INTO apiDemandaComunica (idApi, dataDemanda, endPoint, corpo, chaveExterna, observacao)
        VALUES (idApi, NOW(), endPoint, corpo, chaveExterna, observacao);
        SET vId = LAST_INSERT_ID();
    ELSE
        -- As datas vêm antes das flags: o UPDATE do MariaDB lê os valores já atribuídos à esquerda.
        UPDATE apiDemandaComunica d
           SET d.dataDemandaAtendida = IF(isDemandaAtendida AND NOT d.isDemandaAtendida, NOW(), d.dataDemandaAtendida),
               d.dataProcessadoExterno = IF(isProcessadoExterno AND NOT d.isProcessadoExterno, NOW(), d.dataProcessadoExterno),
               d.idApi = COALESCE(idApi, d.idApi),
               d.endPoint = COALESCE(endPoint, d.endPoint),
               d.corpo = COALESCE(corpo, d.corpo),
               d.chaveExterna = COALESCE(chaveExterna, d.chaveExterna),
               d.observacao = COALESCE(observacao, d.observacao),
               d.isDemandaAtendida = COALESCE(isDemandaAtendida, d.isDemandaAtendida),
               d.codigoRetorno = COALESCE(codigoRetorno, d.codigoRetorno),
               d.corpoRetorno = COALESCE(corpoRetorno, d.corpoRetorno),
               d.corpoRetornoXml = COALESCE(corpoRetornoXml, d.corpoRetornoXml),
               d.isProcessadoExterno = COALESCE(isProcessadoExterno, d.isProcessadoExterno)
         WHERE d.idApiDemandaComunica = idApiDemandaComunica;
    END IF;
    SELECT vId AS idApiDemandaComunica;
END$$

DELIMITER ;
